// The start: plays the Unity player's part. It loads splash1, then reads commands from standard
// input, one a line (see README), and runs one frame after each but wait and show.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static void Main ()
	{
		start ();
		string line;
		while ((line = Console.ReadLine ()) != null && command (line)) {
		}
		PlayerPrefs.Save ();
	}

	public static void start ()
	{
		Scenes.register ();
		Engine.load ("splash1");
		frame ();
	}

	// Runs one command; false once the game ends.
	public static bool command (string line)
	{
		string[] w = line.Split (new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		switch (w [0]) {
		case "quit":
			return false;
		case "show":
			show ();
			return true;
		case "wait":
			for (int i = (int)Math.Round (number (w [1]) * 30); i > 0 && !Engine.quit; i--)
				frame ();
			return !Engine.quit;
		case "key":
			KeyCode key;
			if (Enum.TryParse (w [1], out key))
				Input.keys.Add (key);
			break;
		case "mouse":
			Input.axes ["Mouse X"] = number (w [1]);
			Input.axes ["Mouse Y"] = number (w [2]);
			break;
		case "touch":
			for (int i = 1; i + 1 < w.Length; i += 2) {
				Touch t = new Touch ();
				t.deltaPosition = new Vector2 (number (w [i]), number (w [i + 1]));
				t.phase = t.deltaPosition.x == 0 && t.deltaPosition.y == 0 ? TouchPhase.Stationary : TouchPhase.Moved;
				Input.touches.Add (t);
			}
			break;
		case "hit":
			int n = w.Length > 2 ? int.Parse (w [2]) : 1;
			string prefab = w.Length > 3 ? w [3] : "bullet";
			Engine.physics.Add (() => hit (w [1], n, prefab));
			break;
		default:
			GameObject target = GameObject.Find (string.Join (" ", w, 0, w.Length - 1));
			if (target)
				target.SendMessage (w [w.Length - 1]);
			else
				Console.WriteLine ("no active object " + string.Join (" ", w, 0, w.Length - 1));
			break;
		}
		frame ();
		return !Engine.quit;
	}

	// One frame; a scene that loads at its end runs its first frame too, before the next command.
	static void frame ()
	{
		do {
			Scenes.fresh = false;
			Engine.step ();
		} while (Scenes.fresh && !Engine.quit);
	}

	// n copies of the prefab strike the first active object of that name (or under it) whose
	// collider is on.
	static void hit (string name, int n, string prefab)
	{
		UnityEngine.Object copied = Resources.Load (prefab);
		for (int i = 0; i < n; i++) {
			GameObject target = null;
			foreach (GameObject go in Engine.objects) {
				Collider c = go.GetComponent<Collider> ();
				if (c && c.enabled && go.activeInHierarchy && named (go.transform, name)) {
					target = go;
					break;
				}
			}
			if (!target || !copied) {
				Console.WriteLine ("nothing to hit with " + prefab + " at " + name);
				return;
			}
			Engine.collide (target, (GameObject)UnityEngine.Object.Instantiate (copied, target.transform.position, Quaternion.identity));
		}
	}

	static bool named (Transform t, string name)
	{
		return t != null && (t.gameObject.name == name || named (t.parent, name));
	}

	static void show ()
	{
		Console.WriteLine ("scene " + Engine.scene);
		foreach (GameObject go in Engine.objects) {
			if (!go.activeInHierarchy)
				continue;
			string line = go.name + " at " + vector (go.transform.position) + " turned " + vector (go.transform.rotation.eulerAngles);
			foreach (Component c in go.components) {
				string part = describe (c);
				if (part != null)
					line += ", " + part;
			}
			Console.WriteLine (line);
		}
	}

	static string describe (Component c)
	{
		switch (c) {
		case Text t:
			return "text \"" + t.text + "\"";
		case Image i:
			return (i.enabled ? "image" : "hidden image") + " filled " + number (i.fillAmount);
		case RawImage r:
			string pivot = r.rectTransform.pivot.x == 0.5f ? "" : " pivot " + number (r.rectTransform.pivot.x);
			return (r.enabled ? "image" : "hidden image") + pivot;
		case Canvas k:
			return k.enabled ? "canvas shown" : "canvas hidden";
		case Button b:
			return b.interactable ? "button on" : "button off";
		case Slider s:
			return "slider " + number (s.value);
		case AudioSource a:
			return a.isPlaying ? "playing " + a.clip.name : null;
		}
		return null;
	}

	static string vector (Vector3 v)
	{
		return "(" + number (v.x) + ", " + number (v.y) + ", " + number (v.z) + ")";
	}

	static string number (float f)
	{
		return ((float)Math.Round (f, 4) + 0f).ToString ("0.####", CultureInfo.InvariantCulture);
	}

	static float number (string s)
	{
		return float.Parse (s, CultureInfo.InvariantCulture);
	}
}
