// The Player: the host's part of Unity for this game. It loads a scene of the build list, runs its frames
// and plays the commands of a player read from standard input, one a line, printing what the screen shows
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		// With no argument the Menu scene, index 0 of the build list, is loaded; the result only
		// tells whether the name was found.
		if (!Start(args.Length > 0 ? args[0] : "Menu"))
		{
			Console.WriteLine("No scene " + args[0] + " in the build list");
			return 1;
		}
		string line;
		// Reads commands until standard input ends; a command that throws prints the exception's
		// type and message, and the loop goes on with the next line.
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
		return 0;
	}

	public static bool Start(string scene)
	{
		Engine.scenes = Scenes.list;
		int index = Engine.scenes.FindIndex(s => s.name == scene);
		if (index >= 0)
		{
			Engine.Load(index);
		}
		return index >= 0;
	}

	// a command, then a NAME that may hold spaces, then its numbers
	public static void Run(string line)
	{
		List<string> words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
		List<float> numbers = new List<float>();
		float number;
		// Trailing words that parse as invariant-culture floats become the numbers, but the first
		// word always stays: "move Car 1 2 3" gives words [move, Car] and numbers [1, 2, 3], while
		// a name ending in a number, as "show Car Sensor 0", loses it and looks up "Car Sensor".
		while (words.Count > 1 && float.TryParse(words[words.Count - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
		{
			numbers.Insert(0, number);
			words.RemoveAt(words.Count - 1);
		}
		if (words.Count == 0)
		{
			return;
		}
		string name = string.Join(" ", words.Skip(1));
		// Null when no object has the name; a command that uses it then throws, and Main prints
		// the error.
		GameObject named = GameObject.Find(name);
		switch (words[0])
		{
			case "frames":
				// The count is compared as a float, so "frames 2.5" runs three frames; the screen
				// printed is the one the last frame drew.
				for (int i = 0; i < numbers[0]; i++)
				{
					Engine.Frame();
				}
				PrintScreen();
				break;
			case "click":
				Engine.click = new Vector2(numbers[0], numbers[1]);
				break;
			case "tap":
				Engine.tap = named;
				break;
			case "touch":
				Joystick pad = named.GetComponent<Joystick>();
				pad.tapCount = (int)numbers[0];
				// Fewer than three numbers leave the position at zero, so "touch Gas Pad 1" sets
				// the tap count with no offset.
				pad.position = numbers.Count > 2 ? new Vector2(numbers[1], numbers[2]) : new Vector2(0, 0);
				break;
			case "key":
				Input.pressed.Add(Enum.Parse<KeyCode>(name));
				break;
			case "axis":
				Input.axes[name] = numbers[0];
				break;
			case "button":
				// The on or off word parses as no number, so it stayed in words and in name; name
				// is rebuilt without it, and any last word other than "on" releases the button.
				name = string.Join(" ", words.Skip(1).SkipLast(1));
				if (words[words.Count - 1] == "on")
				{
					Input.buttons.Add(name);
				}
				else
				{
					Input.buttons.Remove(name);
				}
				break;
			case "move":
				named.transform.position = new Vector3(numbers[0], numbers[1], numbers[2]);
				break;
			case "velocity":
				named.rigidbody.velocity = new Vector3(numbers[0], numbers[1], numbers[2]);
				break;
			case "show":
				Console.WriteLine(name + " position " + named.transform.position + " rotation " + named.transform.rotation);
				foreach (Component component in named.GetComponents<Component>())
				{
					// Lists each public field of the component by reflection, with Text writing
					// arrays element by element.
					Console.WriteLine("  " + component.GetType().Name + string.Concat(component.GetType().GetFields().Select(f => " " + f.Name + "=" + Text(f.GetValue(component)))));
				}
				break;
			case "screen":
				PrintScreen();
				break;
			default:
				Console.WriteLine("Unknown command: " + line);
				break;
		}
	}

	private static string Text(object value)
	{
		Array array = value as Array;
		return array != null ? "[" + string.Join(", ", array.Cast<object>().Select(Text)) + "]" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	private static void PrintScreen()
	{
		Console.WriteLine("Screen:");
		foreach (string drawn in Engine.screen)
		{
			Console.WriteLine("  " + drawn);
		}
	}
}
