/*
 * Plays the menu and level-select scenes with clicks, taps and input axes, and checks the loaded
 * level, the unlock saved in PlayerPrefs and the first-person walker.
 */
extern alias UnityScript;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayOpensLevelSelect()
	{
		Play.Scene("Menu", "click 700 350", "frames 1");
		Assert.Equal("LevelSelect", Play.Level);
	}

	[Fact]
	public void FirstRunUnlocksLevelOneWhichLoadsASecondAfterItsClick()
	{
		PlayerPrefs.SetInt("LevelSaved", 0);
		Play.Scene("LevelSelect", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelSaved"));
		// At 0.02 s a frame, level select still shows after 45 frames (0.9 s), and Level1 has
		// loaded after 55 (1.1 s).
		Play.Commands("click 250 170", "frames 45");
		Assert.Equal("LevelSelect", Play.Level);
		Play.Commands("frames 10");
		Assert.Equal("Level1", Play.Level);
	}

	[Fact]
	public void ClickOnALockedLevelLoadsNothing()
	{
		// The first frame raises the saved level from 0 to 1, and the click at 360 170 lands on a
		// level that is still locked.
		PlayerPrefs.SetInt("LevelSaved", 0);
		Play.Scene("LevelSelect", "frames 1", "click 360 170", "frames 60");
		Assert.Equal("LevelSelect", Play.Level);
		Assert.True(Play.Drew("lock"));
	}

	[Fact]
	public void LevelButtonLoadsItsLevel()
	{
		Play.Scene("Menu", "tap Button", "frames 1");
		Assert.Equal("Level1", Play.Level);
	}

	[Fact]
	public void WalkerMovesJumpsAndFallsBackOntoTheGround()
	{
		Play.Scene("Menu", "axis Vertical 1", "frames 10", "axis Vertical 0");
		Transform walker = GameObject.Find("First Person Controller").transform;
		Assert.True(walker.position.z > 1);
		// Holding Jump for five frames lifts the walker past 1.5, and 100 more frames (2 s) land
		// it back at 1.
		Play.Commands("button Jump on", "frames 5", "button Jump off");
		Assert.True(walker.position.y > 1.5f);
		Play.Commands("frames 100");
		Assert.Equal(1, walker.position.y, 3);
	}

	[Fact]
	public void MouseTurnsTheControllerAndTiltsTheCameraWithinItsClamp()
	{
		Play.Scene("Menu", "axis Mouse X 2", "axis Mouse Y 10", "frames 1", "axis Mouse X 0", "axis Mouse Y 0");
		Assert.Equal(30, GameObject.Find("First Person Controller").transform.localEulerAngles.y, 2);
		// A local pitch of 300 degrees is -60, the tilt expected for a mouse Y of 10.
		Assert.Equal(300, GameObject.Find("Main Camera").transform.localEulerAngles.x, 2);
	}
}
