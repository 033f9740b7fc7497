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
}
