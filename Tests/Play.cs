// Plays a scene of the Player's build list with the Player's own commands
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All tests share the Player's one scene, PlayerPrefs and Console, which is why the assembly turns
/// off parallel test runs.
/// </summary>
public static class Play
{
	public static void Scene(string scene, params string[] commands)
	{
		Assert.True(Program.Start(scene));
		Commands(commands);
	}

	public static void Commands(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Run(command);
		}
	}

	public static string Level { get { return Engine.scenes[Application.loadedLevel].name; } }

	// whether the last frame drew a label or button of this style
	public static bool Drew(string style)
	{
		// The style is the second word of a drawn entry, e.g. "tnpark" in "Label tnpark ...".
		return Engine.screen.Any(drawn => drawn.Split(' ')[1] == style);
	}

	public static T Script<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	// the ads asked for while playing
	public static int Ads(Action play)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			play();
		}
		finally
		{
			// The console is restored even when play throws, so later tests do not write into this
			// buffer.
			Console.SetOut(console);
		}
		// Counts the lines the ChartboostAndroid stub prints, one per ad asked for.
		return Regex.Matches(output.ToString(), "Ad asked for").Count;
	}
}
