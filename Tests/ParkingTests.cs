/*
 * Moves the car and trailer onto their spots and checks the styles each frame draws: cnpark and
 * tnpark while not parked, cpark and tpark when parked, and clear once the level is won. It also
 * covers the Garage spot flags, the delayed level loads, the ad asked for on a cleared Level1 and
 * the HUD position that follows the hitch.
 */
extern alias UnityScript;
using UnityEngine;
using Xunit;

public class ParkingTests
{
	[Theory]
	[InlineData("Level1")]
	[InlineData("Level3")]
	public void CarIsParkedWithItsFourSensorsInsideAndStandingStill(string level)
	{
		Play.Scene(level, "move Car 0 0.6 17", "frames 2");
		Assert.True(Play.Drew("cnpark"));
		// A velocity of 0.14 still counts as moving, so the car parks only once the next step
		// stops it.
		Play.Commands("move Car 0 0.6 20", "velocity Car 0 0 0.14", "frames 2");
		Assert.True(Play.Drew("cnpark"));
		Play.Commands("velocity Car 0 0 0", "frames 2");
		Assert.True(Play.Drew("cpark"));
	}

	[Theory]
	[InlineData("Level2")]
	[InlineData("Level4")]
	public void TrailerLevelClearsOnlyWithTheTrailerParked(string level)
	{
		Play.Scene(level, "move Car 0 0.6 20", "move Trailer 10 0.6 15", "frames 3");
		Assert.True(Play.Drew("cpark"));
		Assert.True(Play.Drew("tnpark"));
		Assert.False(Play.Drew("clear"));
		Play.Commands("move Trailer 10 0.6 20", "frames 3");
		Assert.True(Play.Drew("tpark"));
		Assert.True(Play.Drew("clear"));
	}

	[Fact]
	public void GarageForTheCarIgnoresParkTrailerAndOneForTheTrailerAloneParksIt()
	{
		Play.Scene("Level2");
		// parkCar keeps its scene value, and with it set the car spot does not count the trailer.
		Play.Script<UnityScript::Garage>("Car Spot").parkTrailer = true;
		Play.Commands("move Trailer 0 0.6 20", "frames 2");
		Assert.False(Play.Script<UnityScript::game>("Game").trailerParked);
		// Reloading builds fresh Garage scripts, so the flag set above does not carry over.
		Play.Scene("Level2");
		Play.Script<UnityScript::Garage>("Car Spot").parkCar = false;
		Play.Script<UnityScript::Garage>("Car Spot").parkTrailer = true;
		Play.Commands("move Trailer 0 0.6 20", "frames 2");
		Assert.True(Play.Script<UnityScript::game>("Game").trailerParked);
	}

	[Fact]
	public void ClearedPart002LevelLoadsTheNextAfterTheDelay()
	{
		// The clear label still shows after 150 frames (3 s), and 5 more frames pass the delay and
		// load Level4.
		Play.Scene("Level3", "move Car 0 0.6 20", "frames 150");
		Assert.True(Play.Drew("clear"));
		Play.Commands("frames 5");
		Assert.Equal("Level4", Play.Level);
	}

	[Fact]
	public void LastLevelClearsBackToMenu()
	{
		Play.Scene("Level4", "move Car 0 0.6 20", "move Trailer 10 0.6 20", "frames 160");
		Assert.Equal("Menu", Play.Level);
	}

	[Fact]
	public void ClearedPart001LevelOffersNextToTheSavedLevelAndAsksForOneAd()
	{
		PlayerPrefs.SetInt("LevelSaved", 1);
		Assert.Equal(1, Play.Ads(() => Play.Scene("Level1", "move Car 0 0.6 20", "frames 10")));
		Assert.True(Play.Drew("clear"));
		Play.Commands("click 500 400", "frames 1");
		Assert.Equal(2, PlayerPrefs.GetInt("LevelSaved"));
		Assert.Equal("Level2", Play.Level);
	}

	[Fact]
	public void LevelNameNotInTheBuildListLoadsNothing()
	{
		PlayerPrefs.SetInt("LevelSaved", 4);
		// With a saved level of 4, the next button is expected to ask for a name missing from the
		// build list, which LoadLevel(string) rejects, so Level2 stays loaded.
		Play.Scene("Level2", "move Car 0 0.6 20", "move Trailer 10 0.6 20", "frames 3", "click 500 400", "frames 1");
		Assert.Equal("Level2", Play.Level);
	}

	[Fact]
	public void HudFollowsTheHitchOnBothParts()
	{
		Play.Scene("Level4", "frames 1");
		GUITexture pad = Play.Script<GUITexture>("Connect Pad");
		Assert.Equal("disconnected", pad.texture.name);
		Assert.Contains("Label tnpark \"\" (640, 30, 144.67, 20)", Engine.screen);
		Play.Commands("touch Connect Pad 1", "frames 30");
		Assert.Equal("connected", pad.texture.name);
		// Hitching moves the trailer label 28 pixels left, from 640 to 612, and Level2, which
		// starts hitched, draws it at 612 as well.
		Assert.Contains("Label tnpark \"\" (612, 30, 144.67, 20)", Engine.screen);
		Play.Scene("Level2", "frames 2");
		Assert.Contains("Label tnpark \"\" (612, 30, 144.67, 20)", Engine.screen);
	}
}
