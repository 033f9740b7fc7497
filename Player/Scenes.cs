// The build list: each scene made in code with the objects, tags, names and field values its scripts look up
extern alias UnityScript;
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The position in this list is the scene's build index: Menu 0, LevelSelect 1, Level1 to
	/// Level4 at 2 to 5. Level1 and Level2 use the UnityScript scripts, Level3 and Level4 the C#
	/// ones, and only the last two pass true for part002.
	/// </summary>
	public static List<(string name, Action build)> list = new List<(string name, Action build)>
	{
		("Menu", Menu),
		("LevelSelect", LevelSelect),
		("Level1", () => Level(false, typeof(UnityScript::Car), typeof(UnityScript::game), typeof(UnityScript::Wheel), typeof(UnityScript::CarParkingSpot))),
		("Level2", () => Level(false, typeof(UnityScript::Car), typeof(UnityScript::game), typeof(UnityScript::Wheel), typeof(UnityScript::Garage),
			typeof(UnityScript::Guide), typeof(UnityScript::Trailer), typeof(UnityScript::Cargo), typeof(UnityScript::parkingspot))),
		("Level3", () => Level(true, typeof(Car), typeof(Game), typeof(Wheel), typeof(Garage))),
		("Level4", () => Level(true, typeof(Car), typeof(Game), typeof(Wheel), typeof(CarParkingSpot), typeof(Guide), typeof(Trailer), typeof(Cargo), typeof(ParkingSpot)))
	};

	// an object placed in the world, under a parent if it has one
	private static GameObject Make(string name, string tag, float x, float y, float z, Transform parent = null)
	{
		// The parent is set before the position, and the parent setter keeps the world position,
		// so x, y and z are world coordinates even when a parent is given.
		GameObject made = new GameObject(name) { tag = tag };
		made.transform.parent = parent;
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	private static GameObject Box(GameObject made, float x, float y, float z, bool trigger = false)
	{
		BoxCollider box = made.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		box.isTrigger = trigger;
		return made;
	}

	private static void Menu()
	{
		MenuPrincipal menu = new GameObject("Menu").AddComponent<MenuPrincipal>();
		menu.estiloFondoGeneral = "background";
		menu.buttonPlay = "buttonPlay";
		Box(Make("Button", "Untagged", 0, 1, 5), 2, 1, 0.2f).AddComponent<UnityScript::button>();
		Box(Make("Ground", "Untagged", 0, -0.5f, 0), 100, 1, 100);
		GameObject walker = Make("First Person Controller", "Player", 0, 1, 0);
		walker.AddComponent<UnityScript::FPSWalker>();
		walker.collider.size = new Vector3(1, 2, 1);
		walker.AddComponent<MouseLook>().axes = MouseLook.RotationAxes.MouseX;
		Make("Main Camera", "MainCamera", 0, 1.8f, 0, walker.transform).AddComponent<MouseLook>().axes = MouseLook.RotationAxes.MouseY;
	}

	private static void LevelSelect()
	{
		MenuNiveles menu = new GameObject("LevelSelect").AddComponent<MenuNiveles>();
		menu.cantidadNiveles = 4;
		menu.estiloFondoGeneral = "background";
		menu.estiloCandado = "lock";
		menu.estilosNiveles[0] = "lock";
		// Slot 0 gets the lock style and slots 1 to 4 the styles level1 to level4.
		for (int i = 1; i <= 4; i++)
		{
			menu.estilosNiveles[i] = "level" + i;
		}
	}

	// a truck at the origin facing +z, its spot 20 ahead, obstacles at either side; on trailer levels the trailer behind it, its spot at x 10
	private static void Level(bool part002, Type car, Type game, Type wheel, Type carSpot, params Type[] trailer)
	{
		Box(Make("Ground", "Untagged", 0, -0.5f, 0), 200, 1, 200);
		Box(Make("Cone", "cone", 5, 0.5f, 10), 1, 1, 1);
		Box(Make("Fence", "fence", -5, 0.5f, 10), 1, 1, 4);
		// dynamic because the script type comes in as a Type; each field below is bound by name at
		// run time, so a name the script lacks throws when the scene loads.
		dynamic rules = new GameObject("Game") { tag = "game" }.AddComponent(game);
		rules.timeLeft = 60f;
		rules.timerDelay = 3f;
		rules.connectedTex = new Texture2D { name = "connected" };
		rules.disConnectedTex = new Texture2D { name = "disconnected" };
		foreach (string pad in new[] { "Single Joystick", "Gas Pad", "Brake Pad" })
		{
			new GameObject(pad).AddComponent<Joystick>();
		}
		if (part002)
		{
			new GameObject("Connect Pad").AddComponent<Joystick>().gameObject.AddComponent<GUITexture>();
			new GameObject("Home").AddComponent<ButtonMenu>().buttonHome = "buttonHome";
		}
		// The body box spans z -2 to 2 and y 0.1 to 1.1; the hook at z -2.3 sits just behind it.
		GameObject body = Box(Make("Car", "car", 0, 0.6f, 0), 2, 1, 4);
		body.AddComponent<Rigidbody>();
		dynamic truck = body.AddComponent(car);
		truck.maxAngle = 30f;
		truck.maxTorque = 1000f;
		truck.brakeTorque = 100;
		truck.turnSpeed = 60f;
		truck.frontRight = Wheel(body, wheel, "FrontRight", 0.9f, 1.4f);
		truck.frontLeft = Wheel(body, wheel, "FrontLeft", -0.9f, 1.4f);
		truck.backRight = Wheel(body, wheel, "BackRight", 0.9f, -1.4f);
		truck.backLeft = Wheel(body, wheel, "BackLeft", -0.9f, -1.4f);
		for (int i = 0; i < 4; i++)
		{
			// i 0 and 1 go to the front corners (x 0.8 and -0.8, z 1.8), i 2 and 3 to the back
			// ones at z -1.8.
			Make("Car Sensor " + i, "carsensor", i % 2 == 0 ? 0.8f : -0.8f, 0.6f, i < 2 ? 1.8f : -1.8f, body.transform);
		}
		GameObject hook = Make("Hook", "hook", 0, 0.6f, -2.3f, body.transform);
		// the car spot comes last, so that a Garage set to park the trailer too has the last word on it
		if (trailer.Length > 0)
		{
			Trailer(part002, hook, trailer);
		}
		// A trigger 3 wide and 7 long, spanning z 16.5 to 23.5; triggers are left out of
		// Physics.Solids, so it raises no OnCollisionEnter.
		dynamic spot = Box(Make("Car Spot", "Untagged", 0, 0.5f, 20), 3, 2, 7, true).AddComponent(carSpot);
		// Matched by name, so it holds for both the UnityScript Garage of Level2 and the C# one of
		// Level3.
		if (carSpot.Name == "Garage")
		{
			spot.parkCar = true;
		}
	}

	// Level2's trailer rides hitched on the hook; Level4's stands 0.2 behind it; a crate rides on each
	private static void Trailer(bool part002, GameObject hook, Type[] trailer)
	{
		// Level2: at the hook's z of -2.3, under it and kinematic, so the frame loop does not move
		// it by velocity and it rides with the car; Level4: at z -2.5 with no parent, moved by its
		// own velocity.
		GameObject guide = Make("Guide", "guide", 0, 0.6f, part002 ? -2.5f : -2.3f, part002 ? null : hook.transform);
		guide.AddComponent<Rigidbody>().isKinematic = !part002;
		((dynamic)guide.AddComponent(trailer[0])).connectSpeed = 2f;
		// Centred 3.5 behind the guide, so at z -5.8 in Level2 and -6 in Level4, spanning 6 along
		// z.
		GameObject load = Box(Make("Trailer", "trailer", 0, 0.6f, guide.transform.position.z - 3.5f, guide.transform), 2, 1, 6);
		load.AddComponent<Rigidbody>();
		load.AddComponent(trailer[1]);
		// Four sensors at the trailer's corners, 0.8 across and 2.8 along from its centre, and a
		// fifth at the centre.
		float[] sensorX = { 0.8f, -0.8f, 0.8f, -0.8f, 0 };
		float[] sensorZ = { 2.8f, 2.8f, -2.8f, -2.8f, 0 };
		for (int i = 0; i < 5; i++)
		{
			Make("Sensor " + i, "sensor", sensorX[i], 0.6f, load.transform.position.z + sensorZ[i], load.transform);
		}
		// The crate's bottom at 1.2 sits 0.1 above the trailer's top at 1.1; both share one root,
		// so Collide never pairs them anyway.
		GameObject crate = Box(Make("Crate", "crate", 0, 1.7f, load.transform.position.z, load.transform), 1, 1, 1);
		crate.AddComponent<Rigidbody>();
		crate.AddComponent(trailer[2]);
		Box(Make("Trailer Spot", "Untagged", 10, 0.5f, 20), 3, 2, 7, true).AddComponent(trailer[3]);
	}

	// a wheel collider under the body and the wheel that follows it
	private static WheelCollider Wheel(GameObject body, Type wheel, string name, float x, float z)
	{
		// Wheel colliders are left out of the solids, so they meet no collider and no ray; the
		// wheel sits 0.1 above its collider.
		WheelCollider collider = Make(name + " Collider", "Untagged", x, 0.3f, z, body.transform).AddComponent<WheelCollider>();
		collider.radius = 0.4f;
		collider.suspensionDistance = 0.2f;
		((dynamic)Make(name + " Wheel", "Untagged", x, 0.4f, z, body.transform).AddComponent(wheel)).wCollider = collider;
		return collider;
	}
}
