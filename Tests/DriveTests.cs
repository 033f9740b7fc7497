/*
 * Drives Level1 and Level3 with the Player's touch, move and velocity commands and checks wheel
 * torque, steer and wheel transforms, then hitches the Level4 trailer. The UnityScript extern
 * alias separates the UnityScript game script, read on Level2, from the C# Game used on Level4.
 */
extern alias UnityScript;
using UnityEngine;
using Xunit;

public class DriveTests
{
	[Theory]
	[InlineData("Level1")]
	[InlineData("Level3")]
	public void GasDrivesTheStickSteersAndACrashCutsTheGas(string level)
	{
		// After 30 frames (0.6 s) of gas and stick input, the front right wheel should hold 20
		// motor torque and 30 degrees of steer.
		Play.Scene(level, "touch Gas Pad 1", "touch Single Joystick 1 1 0", "frames 30");
		WheelCollider wheel = Play.Script<WheelCollider>("FrontRight Collider");
		Assert.Equal(20, wheel.motorTorque, 3);
		Assert.Equal(30, wheel.steerAngle);
		// The car is expected to crash on 5 0.6 10, which cuts the gas within two frames.
		Play.Commands("move Car 5 0.6 10", "frames 2");
		Assert.Equal(0, wheel.motorTorque);
	}

	[Theory]
	[InlineData("Level1")]
	[InlineData("Level3")]
	public void BrakeReversesOnlyWhenTheTruckStandsStill(string level)
	{
		Play.Scene(level, "touch Brake Pad 1", "frames 1");
		WheelCollider wheel = Play.Script<WheelCollider>("BackLeft Collider");
		Assert.Equal(-20, wheel.motorTorque, 3);
		// With a forward velocity of 5, the same pad is expected to brake with 100 torque and
		// drive nothing.
		Play.Commands("touch Brake Pad 0", "velocity Car 0 0 5", "frames 1", "touch Brake Pad 1", "frames 1");
		Assert.Equal(100, wheel.brakeTorque);
		Assert.Equal(0, wheel.motorTorque);
		Play.Commands("touch Brake Pad 0", "velocity Car 0 0 0", "move Car 0 0.6 20", "frames 3");
		Assert.Equal(0, wheel.motorTorque);
	}

	[Theory]
	[InlineData("Level1")]
	[InlineData("Level3")]
	public void WheelsSitOnTheGroundSteerAndRoll(string level)
	{
		Play.Scene(level, "touch Single Joystick 1 -1 0", "velocity Car 0 0 2", "frames 10");
		Transform wheel = GameObject.Find("FrontLeft Wheel").transform;
		Assert.Equal(0.4f, wheel.position.y, 3);
		Assert.Equal(348, wheel.rotation.eulerAngles.y, 1);
		Assert.InRange(wheel.rotation.eulerAngles.x, 45, 60);
	}

	[Fact]
	public void ConnectPadHitchesTheTrailerAndUnhitchesItOnTheNextPress()
	{
		Play.Scene("Level4", "touch Connect Pad 1", "frames 30");
		GameObject guide = GameObject.Find("Guide");
		Assert.Equal("Hook", guide.transform.parent.gameObject.name);
		Assert.True(Play.Script<Game>("Game").connected);
		// Parented to the hook, the guide follows the car, so the car at z 20 puts the guide at
		// 17.7.
		Play.Commands("move Car 0 0.6 20", "frames 1");
		Assert.Equal(17.7f, guide.transform.position.z, 3);
		Play.Commands("touch Connect Pad 0", "frames 1", "touch Connect Pad 1", "frames 1");
		Assert.Null(guide.transform.parent);
		Assert.False(guide.rigidbody.isKinematic);
		Assert.False(Play.Script<Game>("Game").connected);
		// Level2 starts hitched even though Level4 was just unhitched.
		Play.Scene("Level2", "frames 1");
		Assert.True(Play.Script<UnityScript::game>("Game").connected);
	}

	[Fact]
	public void GuideFartherThanTheReachOfTheHookDoesNotHitch()
	{
		// At z -2.7 the guide is out of the hook's reach, so it stays non-kinematic.
		Play.Scene("Level4", "move Guide 0 0.6 -2.7", "touch Connect Pad 1", "frames 30");
		Assert.False(GameObject.Find("Guide").rigidbody.isKinematic);
	}
}
