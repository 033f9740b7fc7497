// Stands in for Unity's player loop: the build list, loading a scene and running a frame of 0.02 s; the Player drives it
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		public static List<string> screen = new List<string>();
		public static Vector2? click;
		public static GameObject tap;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static int loaded = -1;
		internal static int pending = -1;
		private static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		// destroys the old scene's objects, makes the new ones, then wakes every script
		public static void Load(int index)
		{
			objects.ForEach(o => o.destroyed = true);
			objects = new List<GameObject>();
			contacts.Clear();
			pending = -1;
			loaded = index;
			Console.WriteLine("Loaded level " + index + ": " + scenes[index].name);
			scenes[index].build();
			Send(Scripts(), "Awake");
		}

		public static void Frame()
		{
			Input.NextFrame();
			MonoBehaviour[] scripts = Scripts();
			MonoBehaviour[] starting = scripts.Where(s => !s.started).ToArray();
			foreach (MonoBehaviour script in starting)
			{
				script.started = true;
			}
			Send(starting, "Start");
			Send(scripts, "FixedUpdate");
			foreach (Rigidbody body in objects.SelectMany(o => o.GetComponents<Rigidbody>()).Where(b => !b.isKinematic))
			{
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			}
			Collide();
			if (tap)
			{
				Send(tap.GetComponents<MonoBehaviour>(), "OnMouseDown");
			}
			Send(scripts, "Update");
			screen.Clear();
			Send(scripts, "OnGUI");
			click = null;
			tap = null;
			if (pending >= 0)
			{
				Load(pending);
			}
		}

		private static MonoBehaviour[] Scripts()
		{
			return objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
		}

		// messages reach private and public methods alike
		private static void Send(MonoBehaviour[] scripts, string message, params object[] args)
		{
			foreach (MonoBehaviour script in scripts)
			{
				MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
				}
			}
		}

		// OnCollisionEnter to both sides when two colliders of different roots, one with a body, begin to overlap
		private static void Collide()
		{
			Collider[] solids = Physics.Solids();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in solids)
			{
				foreach (Collider b in solids)
				{
					if (a.transform.root != b.transform.root && (a.rigidbody || b.rigidbody) && a.bounds.Intersects(b.bounds))
					{
						now.Add((a, b));
						if (!contacts.Contains((a, b)))
						{
							Send(a.gameObject.GetComponents<MonoBehaviour>(), "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						}
					}
				}
			}
			contacts = now;
		}
	}
}
