extern alias UnityScript;
using UnityEngine;
using Xunit;

public class ParkingTests
{
	[Fact]
	public void TrailerLevelOfPart001ClearsOnlyWithTheTrailerParked()
	{
		Play.Scene("Level2", "move Car 0 0.6 20", "frames 3");
		Assert.True(Play.Drew("cpark"));
		Assert.True(Play.Drew("tnpark"));
		Assert.False(Play.Drew("clear"));
		Play.Commands("move Trailer 10 0.6 20", "frames 3");
		Assert.True(Play.Drew("tpark"));
		Assert.True(Play.Drew("clear"));
	}
}
