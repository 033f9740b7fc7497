/*
 * Ends runs by crash, lost cargo, timeout, the home button and the R key, and checks what follows.
 * Level3 restarts itself after a delay, while Level1 draws a retry button and asks for one ad,
 * counted by Play.Ads from the printed requests.
 */
using UnityEngine;
using Xunit;

public class RunTests
{
	[Theory]
	[InlineData("Level1", "Car", "0 0.6 20")]
	[InlineData("Level2", "Trailer", "10 0.6 20")]
	[InlineData("Level3", "Car", "0 0.6 20")]
	[InlineData("Level4", "Trailer", "10 0.6 20")]
	public void HittingAnObstacleEndsTheRun(string level, string hitting, string spot)
	{
		Play.Scene(level, "move " + hitting + " 5 0.6 10", "frames 1");
		Assert.True(Play.Drew("crashed"));
		// Moving everything onto its spot after the crash must not clear the level.
		Play.Commands("move Car 0 0.6 20", "move " + hitting + " " + spot, "frames 3");
		Assert.False(Play.Drew("clear"));
	}

	[Fact]
	public void CrashRestartsAPart002LevelAfterTheDelay()
	{
		// 150 frames are 3 s, and 5 more pass the restart delay, so the reloaded car is back at x
		// 0.
		Play.Scene("Level3", "move Car 5 0.6 10", "frames 150");
		Assert.True(Play.Drew("crashed"));
		Play.Commands("frames 5");
		Assert.False(Play.Drew("crashed"));
		Assert.Equal(0, GameObject.Find("Car").transform.position.x);
	}

	[Fact]
	public void CrashInPart001OffersRetryAndAsksForOneAd()
	{
		Assert.Equal(1, Play.Ads(() => Play.Scene("Level1", "move Car 5 0.6 10", "frames 10")));
		Assert.True(Play.Drew("buttonretry"));
		Play.Commands("click 500 400", "frames 1");
		Assert.Equal(0, GameObject.Find("Car").transform.position.x);
	}

	[Theory]
	[InlineData("Level2")]
	[InlineData("Level4")]
	public void CrateTouchingAnythingButTheTrailerEndsTheRun(string level)
	{
		Play.Scene(level, "move Crate 0 0.3 30", "frames 1");
		Assert.True(Play.Drew("cargolost"));
		Play.Commands("click 500 400", "frames 155");
		Assert.False(Play.Drew("cargolost"));
	}

	[Fact]
	public void TimeOutInPart002CutsTheGasAndRestarts()
	{
		Play.Scene("Level3", "frames 2");
		Assert.Contains("Label time \"00:59\" (-300, 0, 200, 30)", Engine.screen);
		// 3010 frames at 0.02 s are 60.2 s, enough to run the 00:59 clock out.
		Play.Commands("touch Gas Pad 1", "frames 3010");
		Assert.True(Play.Drew("outoftime"));
		Assert.Equal(0, Play.Script<WheelCollider>("FrontRight Collider").motorTorque);
		Play.Commands("frames 150");
		Assert.False(Play.Drew("outoftime"));
	}

	[Fact]
	public void TimeOutInPart001CutsTheGasOffersRetryAndAsksForOneAd()
	{
		Assert.Equal(1, Play.Ads(() => Play.Scene("Level1", "touch Gas Pad 1", "frames 3010")));
		Assert.True(Play.Drew("outoftime"));
		Assert.True(Play.Drew("buttonretry"));
		Assert.Equal(0, Play.Script<WheelCollider>("FrontRight Collider").motorTorque);
	}

	[Theory]
	[InlineData("Level1")]
	[InlineData("Level3")]
	public void HomeButtonReturnsToMenu(string level)
	{
		Play.Scene(level, "click 970 50", "frames 1");
		Assert.Equal("Menu", Play.Level);
	}

	[Fact]
	public void RRestartsAPart002LevelAndLetsPart001AskForAnAdAgain()
	{
		// A key goes down in the frame after it is pressed, so one frame is enough for R to put
		// the car at z 5 back to 0.
		Play.Scene("Level3", "move Car 0 0.6 5", "key R", "frames 1");
		Assert.Equal(0, GameObject.Find("Car").transform.position.z);
		// Moving away between crashes ends the contact, so each crash is a new collision. The
		// first asks for an ad, the second asks for none, and after R the third asks again, two in
		// all.
		string crash = "move Car 5 0.6 10";
		string away = "move Car 0 0.6 0";
		Assert.Equal(2, Play.Ads(() => Play.Scene("Level1", crash, "frames 1", away, "frames 1", crash, "frames 1", "key R", "frames 1", away, "frames 1", crash, "frames 1")));
	}
}
