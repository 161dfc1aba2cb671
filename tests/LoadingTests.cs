/*
 * Checks the two loading scenes by loading each one directly, playing time with wait, and reading
 * the bar's fill and the printed ad and level lines.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The two loading scenes: LoadingScript on the splash, LoadingBar on "Scene2".</summary>
public class LoadingTests : Play
{
	[Fact]
	public void BarFillsShowsOneInterstitialThenLoadsTheZoo()
	{
		Program.Load("Scene2");
		var image = Find("LoadingBar").GetComponent<Image>();
		Assert.DoesNotContain("ad:", Do("wait 5"));
		Assert.Equal(0.45f, image.fillAmount, 3);
		var output = Do("wait 7");
		// The number of split pieces minus one is the number of interstitial lines.
		Assert.Equal(1, output.Split("ad: AdsManager interstitial").Length - 1);
		Assert.True(output.IndexOf("ad:") < output.IndexOf("LoadLevel 1"));
		Assert.NotNull(Find("GameController"));
	}

	[Fact]
	public void SplashLoadsScene2AfterNineSeconds()
	{
		Program.Load(0);
		Assert.DoesNotContain("LoadLevel", Do("wait 8.9"));
		Assert.Contains("LoadLevelAsync Scene2", Do("wait 0.2"));
		Assert.NotNull(Find("LoadingBar"));
	}
}
