// Stands in for Unity's runtime services: Time, Input, Screen, Application, PlayerPrefs, Debug and the immediate-mode GUI
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
	}

	public enum KeyCode
	{
		R,
		F1
	}

	// keys, axes and buttons are what the Player sets
	public static class Input
	{
		public static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<string> buttons = new HashSet<string>();
		private static HashSet<KeyCode> down = new HashSet<KeyCode>();
		private static HashSet<KeyCode> up = new HashSet<KeyCode>();

		// a key pressed goes down in the next frame and comes up the frame after
		internal static void NextFrame()
		{
			up = down;
			down = pressed;
			pressed = new HashSet<KeyCode>();
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetButton(string buttonName)
		{
			return buttons.Contains(buttonName);
		}
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }

		public static int height { get { return 600; } }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loaded; } }

		public static int levelCount { get { return Engine.scenes.Count; } }

		// takes effect at the end of the frame
		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel(string name)
		{
			int index = Engine.scenes.FindIndex(s => s.name == name);
			if (index < 0)
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			LoadLevel(index);
		}
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	// records what each frame draws; a button is pressed when the frame's click lies in it
	public static class GUI
	{
		public static GUISkin skin;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.screen.Add("Label " + style + " \"" + text + "\" " + position);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.screen.Add("Button " + style + " \"" + text + "\" " + position);
			return Engine.click.HasValue && position.Contains(Engine.click.Value);
		}
	}

	public class GUIStyle
	{
		public string name;

		// a style named as in the skin
		public static implicit operator GUIStyle(string str)
		{
			return new GUIStyle { name = str };
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class GUISkin : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class GUITexture : Component
	{
		public Texture2D texture;
	}
}
