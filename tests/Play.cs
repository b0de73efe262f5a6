using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the host afresh, as a first run: PlayerPrefs and all objects cleared, splash1
// loaded and its first frame run.
public abstract class Play
{
	protected Play ()
	{
		PlayerPrefs.DeleteAll ();
		Engine.reset ();
		BarrelRotation.IsFireOn = false;
		Host.start ();
	}

	protected static void run (params string[] commands)
	{
		foreach (string c in commands)
			Host.command (c);
	}

	protected static void frames (int n)
	{
		run ("wait " + (n / 30f).ToString (System.Globalization.CultureInfo.InvariantCulture));
	}

	// From the main menu into a level of a map, unlocking it first.
	protected static void enter (int map, int level)
	{
		if (Engine.scene != "splash1") {
			Application.LoadLevel ("splash1");
			frames (1);
		}
		PlayerPrefs.SetInt ("check_lock_status" + map, level - 1);
		run ("splash1 Play", "choosegun1 Next", "level1 Level" + map, "choose_Level level" + level);
	}

	protected static T part<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static ForSound sound { get { return part<ForSound> ("foresound"); } }

	protected static int count (string name)
	{
		int n = 0;
		foreach (GameObject go in Engine.objects)
			if (go.name == name && go.activeInHierarchy)
				n++;
		return n;
	}

	// A prefab placed as the spawner places it, at an offset from the player.
	protected static GameObject spawn (string prefab, float dx, float dz)
	{
		Vector3 at = GameObject.FindWithTag ("Player").transform.position + new Vector3 (dx, 0, dz);
		return (GameObject)UnityEngine.Object.Instantiate (Resources.Load (prefab), at, Quaternion.identity);
	}

	protected static string output (params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter text = new StringWriter ();
		Console.SetOut (text);
		try {
			run (commands);
		} finally {
			Console.SetOut (console);
		}
		return text.ToString ();
	}

	protected static object field (object owner, string name)
	{
		return owner.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue (owner);
	}
}
