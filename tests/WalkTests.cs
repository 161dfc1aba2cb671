/*
 * Checks mimi's walking by holding keys, swiping and setting axes through Do. It then reads the
 * values the scripts left in her Animator with Anim, or reads Controller's movement field.
 */
using UnityEngine;
using Xunit;

/// <summary>Walking: Controller, MoveMentCont and ForwardClick on mimi's animator.</summary>
public class WalkTests : Play
{
	[Fact]
	public void ArrowsWalkTurnAndRunWhileShiftIsHeld()
	{
		Do("key UpArrow", "key LeftShift");
		Assert.Equal(true, Anim("Walk"));
		Assert.Equal(true, Anim("Run"));
		Do("release LeftShift");
		Assert.Equal(false, Anim("Run"));
		Do("release UpArrow", "key RightArrow");
		Assert.Equal(true, Anim("Right"));
		Assert.Equal(1f, Find("mimi").GetComponent<Controller>().movement);
		Do("release RightArrow");
		Assert.Equal(false, Anim("Walk"));
	}

	[Fact]
	public void UpComesFirstBothArrowsCancelTheTurnAndEscapeAndDownStop()
	{
		var controller = Find("mimi").GetComponent<Controller>();
		Do("key UpArrow", "key LeftArrow", "key RightArrow");
		Assert.Equal(true, Anim("Left"));
		Assert.Equal(0f, controller.movement);
		Do("release UpArrow");
		Assert.Equal(false, Anim("Right"));
		Assert.Equal(1f, controller.movement);
		Do("release RightArrow", "release LeftArrow", "key Escape", "key DownArrow");
		Assert.Equal(true, Anim("Walk"));
		Assert.Equal(false, Anim("Left"));
		Do("release Escape");
		Assert.Equal(false, Anim("Walk"));
	}

	[Theory]
	[InlineData(200, "Left", "Right")]
	[InlineData(250, "Right", "Left")]
	public void SwipeOverFiftyPixelsLeftTurnsLeftAndAnyOtherRight(int end, string turn, string other)
	{
		// Escape is pressed and released first. The swipe then moves 100 pixels left for end 200,
		// but only 50 for end 250, which is not over fifty.
		Do("key Escape", "release Escape", "touch Began 300 100", "touch Ended " + end + " 100");
		Assert.Equal(true, Anim(turn));
		Assert.Equal(false, Anim(other));
	}

	[Fact]
	public void AxesReachTheAnimatorWhileTimeRuns()
	{
		// The first frame runs Start, which the zoo tests expect to freeze time. The axes are set
		// only after Enter's click restarts time, and one more frame lets the scripts read them.
		Do("wait 0.1", "click Enter", "axis Vertical 1", "axis Horizontal -0.5", "wait 0.1");
		Assert.Equal(1f, Anim("walk"));
		Assert.Equal(-0.5f, Anim("turn"));
	}

	[Fact]
	public void ForwardButtonWalksMimi()
	{
		Do("click Forward");
		Assert.True(ForwardClick.frd_btn);
		Assert.Equal(true, Anim("Walk"));
	}
}
