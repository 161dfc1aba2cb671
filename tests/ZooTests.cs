/*
 * Checks the zoo's start, menus and buttons by driving the loaded zoo with command lines and
 * reading the time scale, skybox, lights, control visibility and printed lines. Most tests first
 * play one frame, so every script's Start runs, and then click Enter, which the tests expect to
 * unfreeze time, before using the menus. The ad tests set which ad networks report ready and
 * collect the printed ad lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The zoo's start and its menus: CameraControll, Enter, Pause, Resume, Quit, No, Option and the other buttons.</summary>
public class ZooTests : Play
{
	[Theory]
	[InlineData(0, "night", true, 0f)]
	[InlineData(1, "day", false, 0.5f)]
	public void StartSetsTheDayAndFreezesWithOnlyTheMainCamera(int day, string sky, bool lights, float intensity)
	{
		// The pref is set before the first frame so that it is already in place when Start runs.
		Do("pref Day " + day, "wait 0.1");
		Assert.Equal(sky, RenderSettings.skybox.name);
		Assert.Equal(lights, Find("Lights").activeSelf);
		Assert.Equal(intensity, Find("DirLight").GetComponent<Light>().intensity);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Main Camera", Cams());
		Assert.False(Find("Exit").GetComponent<GUITexture>().enabled);
		Assert.False(Find("Pause").GetComponent<dfButton>().IsEnabled);
	}

	[Fact]
	public void EscapeFreezesAndAsksToQuit()
	{
		Do("wait 0.1", "click Enter", "key Escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("Yes") && Shown("No") && Shown("Panel"));
	}

	[Fact]
	public void EnterStartsTheGameAndHidesTheStartPanel()
	{
		Do("wait 0.1", "click Enter");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("Canvas").activeSelf);
		// None of these start-menu controls may still be visible.
		Assert.DoesNotContain(new[] { "Enter", "Sound", "SoundOn", "SoundOff", "More" }, Shown);
	}

	[Fact]
	public void PauseFreezesAndShowsTheMenu()
	{
		Do("wait 0.1", "click Enter", "click Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Shown("Pause") || Shown("RainButton"));
		Assert.True(Shown("Resume") && Shown("Quit") && Shown("MainMenu"));
	}

	[Theory]
	[InlineData(true, true, "ad: Unity Ads video")]
	[InlineData(false, true, "ad: Heyzap video")]
	[InlineData(false, false, "ad: Heyzap interstitial")]
	public void PauseShowsTheFirstReadyAdOnce(bool unity, bool video, string ad)
	{
		Advertisement.ready = unity;
		Heyzap.HZVideoAd.available = video;
		Heyzap.HZInterstitialAd.available = true;
		// click Pause plays one frame and wait 0.3 plays three more. Over those four frames
		// exactly one ad line is expected: the first ready one in the order Unity Ads video,
		// Heyzap video, Heyzap interstitial.
		var shown = Do("click Pause", "wait 0.3").Split('\n').Where(l => l.StartsWith("ad:"));
		Assert.Equal(new[] { ad }, shown);
	}

	[Fact]
	public void PauseTriesStartAppOnEveryFrameWhileNoAdIsReady()
	{
		var shown = Do("click Pause", "wait 0.3").Split('\n').Where(l => l.StartsWith("ad:"));
		// With nothing ready, each of the four frames is expected to print one StartApp line.
		Assert.Equal(Enumerable.Repeat("ad: StartApp", 4), shown);
	}

	[Fact]
	public void ResumeUnfreezesAndRestoresTheGameButtons()
	{
		Do("wait 0.1", "click Enter", "click Pause", "click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("Pause") && Shown("RainButton"));
		Assert.False(Shown("Resume") || Shown("Quit") || Shown("MainMenu"));
	}

	[Fact]
	public void MainMenuLoadsTheSplashAndResumesNothing()
	{
		Do("wait 0.1", "click Enter", "click Pause");
		var pause = Find("Pause").GetComponent<dfButton>();
		// The click's frame requests level 0, and the host builds the splash at the end of that
		// frame. The old Pause control is then out of the scene and keeps its last state.
		Assert.Contains("LoadLevel 0", Do("click MainMenu"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(pause.IsVisible);
		Assert.NotNull(Find("Splash"));
	}

	[Fact]
	public void QuitAsksToConfirm()
	{
		Do("wait 0.1", "click Enter", "click Pause", "click Quit");
		Assert.False(Shown("Quit") || Shown("Resume"));
		Assert.True(Shown("Yes") && Shown("No") && Shown("Panel"));
	}

	[Fact]
	public void NoClosesThePromptAndResumes()
	{
		Do("wait 0.1", "click Enter", "click Pause", "click Quit", "click No");
		Assert.False(Shown("No") || Shown("Yes") || Shown("Panel"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("RainButton") && Shown("Pause"));
	}

	[Fact]
	public void NoKeepsPauseHiddenWhileACageIsFlagged()
	{
		// Cage8 is flagged without Enter's click, and No must then leave Pause hidden.
		Do("enter Cage8 mimi", "click Pause", "click Quit", "click No");
		Assert.False(Shown("Pause"));
	}

	[Fact]
	public void YesQuitsTheApplication()
	{
		Assert.Contains("Quit", Do("click Yes"));
		Assert.True(Application.quit);
	}

	[Fact]
	public void RainButtonTogglesTheRain()
	{
		Do("click RainButton");
		Assert.False(Find("Rain").activeSelf);
		Do("click RainButton");
		Assert.True(Find("Rain").activeSelf);
	}

	[Fact]
	public void MoreOpensTheStoreSearchAndRateUsThisGamesPage()
	{
		Assert.Contains("OpenURL https://play.google.com/store/search?q=beltanor&hl=en", Do("click More"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.animal.zoo.park.safari.apps", Do("click RateUs"));
	}

	[Fact]
	public void MoreGamesOpensTheOtherGamesPage()
	{
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.beltanor.blockBreaking&hl=en", Do("click MoreGames"));
	}

	[Fact]
	public void TitleFontFollowsTheScreenWidth()
	{
		// Screen.width is set before the frame in which the title script runs; Play's constructor
		// sets it back to 800 for the next test.
		Screen.width = 600;
		Do("wait 0.1");
		Assert.Equal(30, Find("Title").GetComponent<GUIText>().fontSize);
	}

	[Fact]
	public void DetailsAreTypedOneCharacterEveryFifthOfASecond()
	{
		// click Details and wait 0.4 play five frames, half a second of game time after Enter's
		// frame.
		Do("wait 0.1", "click Enter", "click Details", "wait 0.4");
		Assert.Equal("ghh", Find("Details").GetComponent<dfLabel>().Text);
	}
}
