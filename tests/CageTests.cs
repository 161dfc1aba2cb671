/*
 * Checks the zoo's cage scripts by driving the loaded zoo with the host's command lines through
 * Do, then reading the results from the scene. Flags gives the static cage flags, Cams the cameras
 * that are on, and Shown control visibility; sounds, textures and gate animations are read from
 * their components directly. enter and leave send trigger messages to a cage or area, hit and part
 * send collision messages, and mouse and touch reach objects through the rectangles the host gave
 * their colliders. Some tests set scene state by hand before a click so that they start from a
 * known view.
 */
using UnityEngine;
using Xunit;

/// <summary>The cages and their cameras: Tapcage2, MapVisible, CameraButton, Exitcage, TapCage, Tapcage3, Tapcage4, OpenGates.</summary>
public class CageTests : Play
{
	[Fact]
	public void MimiAtACageFlagsItShowsTheIconAndPlaysItsSound()
	{
		var audio = Find("Cage3").GetComponent<AudioSource>();
		Do("enter Cage3 mimi");
		Assert.True(Shown("CageIcon") && audio.isPlaying);
		Assert.Equal("3", Flags());
		Do("part Cage3 mimi");
		Assert.False(Shown("CageIcon"));
		Assert.Equal("3", Flags());
		Do("leave Cage3 mimi");
		Assert.False(audio.isPlaying);
		Assert.Equal("", Flags());
	}

	[Fact]
	public void OnlyMimiCountsAndEachCagesTagPicksItsFlag()
	{
		for (int i = 1; i <= 8; i++)
		{
			// Lights is not mimi, so its entering and leaving must leave the flags as they are.
			Do("enter Cage" + i + " Lights");
			Assert.Equal("", Flags());
			Do("enter Cage" + i + " mimi");
			Assert.Equal(i.ToString(), Flags());
			Do("leave Cage" + i + " Lights");
			Assert.Equal(i.ToString(), Flags());
			Do("leave Cage" + i + " mimi");
		}
		Assert.False(Shown("CageIcon"));
	}

	[Fact]
	public void MapAreaShowsTheMapIconWhileInside()
	{
		Do("enter MapArea mimi");
		Assert.True(Shown("MapIcon") && MapVisible.map_cam);
		Do("leave MapArea mimi");
		Assert.False(Shown("MapIcon") || MapVisible.map_cam);
	}

	[Fact]
	public void PressOnEnableCameraShowsTheFlaggedCagesView()
	{
		// 740 50 lies inside EnableCamera's rect, so this press reaches it through the frame's
		// mouse-down raycast.
		Do("enter Cage3 mimi", "mouse 740 50");
		Assert.False(Find("EnableCamera").GetComponent<GUITexture>().enabled);
		Assert.True(Find("Exit").GetComponent<GUITexture>().enabled);
		Assert.Equal("Main Camera cage3_Cam", Cams());
	}

	[Fact]
	public void EnableCameraTurnsOnOnlyFlaggedCamerasAndOnlyForATouchThatBeginsOnIt()
	{
		// This touch begins at 400 200, outside the button, and then moves onto it; that move must
		// not count, and only a touch that begins on the button does.
		Do("enter Cage1 mimi", "enter Cage4 mimi", "enter Cage5 mimi", "enter Cage8 mimi", "touch Began 400 200", "touch Moved 740 50");
		Assert.Equal("Main Camera", Cams());
		Do("touch Began 740 50");
		Assert.Equal("Main Camera cage1_Cam cage4_Cam cage5_Cam cage8_Cam", Cams());
	}

	[Fact]
	public void ExitLeavesTheCageViewAndBringsBackTheGame()
	{
		Do("enter Cage4 mimi", "enter MapArea mimi", "touch Began 740 50");
		Find("map_cam").camera.enabled = true;
		Find("mimi").SetActive(false);
		Find("mimiIns").SetActive(false);
		Find("EnableCamera").GetComponent<dfButton>().IsVisible = false;
		Find("Pause").GetComponent<dfButton>().IsVisible = false;
		Do("click Exit");
		Assert.True(Shown("EnableCamera") && Shown("Pause") && Find("mimi").activeSelf && Find("mimiIns").activeSelf);
		Assert.False(Shown("Exit"));
		Assert.Equal("Main Camera", Cams());
	}

	[Fact]
	public void ExitTurnsOffOnlyFlaggedCamerasAndTheMapOnlyWhileInTheMapArea()
	{
		Do("enter Cage2 mimi", "enter Cage7 mimi");
		// Every camera is switched on first so the test can see which ones Exit turns off.
		foreach (var g in Engine.scene) if (g.camera != null) g.camera.enabled = true;
		Do("click Exit");
		Assert.Equal("Main Camera cage1_Cam cage3_Cam cage4_Cam cage5_Cam cage6_Cam cage8_Cam map_cam", Cams());
		Do("enter MapArea mimi", "click Exit");
		Assert.DoesNotContain("map_cam", Cams());
	}

	[Fact]
	public void PressOnMimiTurnsOnHerCageCamera()
	{
		// 400 200 lies inside mimi's character rect.
		Do("mouse 400 200");
		Assert.Equal("Main Camera cage1_Cam", Cams());
	}

	[Fact]
	public void HoldingTheMouseOnAWallBearShowsItAndEscapeHidesIt()
	{
		// 100 350 is inside WallBear1's rect and 200 350 inside WallBear2's.
		Do("mouse 100 350");
		Assert.Equal("Main Camera cage6_Cam", Cams());
		Do("key Escape", "mouse up", "release Escape");
		Assert.Equal("Main Camera", Cams());
		Do("mouse 200 350");
		Assert.Equal("Main Camera cage6_Cam", Cams());
	}

	[Fact]
	public void BearWallShowsItsViewWhileTouched()
	{
		// The first wait runs every script's Start before the collision arrives.
		Do("wait 0.1", "hit BearWall mimi");
		Assert.Equal("Main Camera cage7_Cam", Cams());
		Do("part BearWall mimi");
		Assert.Equal("Main Camera", Cams());
		Do("hit BearWall mimi", "key Escape");
		Assert.Equal("Main Camera", Cams());
	}

	[Fact]
	public void GatesOpenOnTheFirstEntryOnly()
	{
		var gate1 = Find("Gate1").GetComponent<Animation>();
		Do("enter GateTrigger Lights");
		Assert.True(gate1.isPlaying && Find("Gate2").GetComponent<Animation>().isPlaying);
		gate1.isPlaying = false;
		Do("enter GateTrigger mimi");
		Assert.False(gate1.isPlaying);
	}
}
