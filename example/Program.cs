// The program's start: does the engine's part, reading a scene and its play from standard input (commands in the README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	static void Main ()
	{
		// Invariant culture makes float.Parse read, and Vector3 print, with a dot as the decimal
		// mark, whatever the machine's settings.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Text after # is dropped and words are split on spaces, so comment lines and blank
			// lines give no words and are skipped.
			string[] w = line.Split ('#')[0].Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			switch (w[0]) {
			case "new":
				GameObject o = new GameObject (w[1]);
				// Each name is looked up first among the game's scripts, then in UnityEngine, and
				// the second lookup throws when neither has it.
				foreach (string c in w.Skip (2))
					o.AddComponent (Type.GetType (c + ", Assembly-CSharp") ?? Type.GetType ("UnityEngine." + c + ", UnityEngine", true));
				break;
			case "set":
				// The target is written as name.member, as in set door.deslocamemto 0,2,0.
				string[] n = w[1].Split ('.');
				Set (Find (n[0]), n[1], w[2]);
				break;
			case "keys":
				Engine.keys.Clear ();
				// The new key set replaces the old one, and Input only sees it on the next frame.
				foreach (string k in w.Skip (1)) Engine.keys.Add (Enum.Parse<KeyCode> (k));
				break;
			case "axis": Engine.axis = float.Parse (w[1]); break;
			case "touch": case "leave": Engine.Touch (Find (w[1]), Find (w[2]), w[0] == "touch"); break;
			// The seconds are run as 0.1 s frames, rounded to a whole count.
			case "run": Engine.Run (float.Parse (w[1])); break;
			case "show": Show (); break;
			default: throw new Exception ("unknown command: " + line);
			}
		}
	}

	static GameObject Find (string name)
	{
		// First throws when no object has the name, and unlike GameObject.Find it also matches
		// inactive objects.
		return Engine.objects.First (o => o.name == name);
	}

	static void Set (GameObject o, string member, string value)
	{
		if (member == "tag") { o.tag = value; return; }
		// The first component with a public field of that name, or failing that a property, takes
		// the value.
		foreach (Component c in o.components) {
			var f = c.GetType ().GetField (member);
			var p = c.GetType ().GetProperty (member);
			if (f != null) f.SetValue (c, Value (f.FieldType, value));
			else if (p != null) p.SetValue (c, Value (p.PropertyType, value));
			else continue;
			return;
		}
		throw new Exception ("no member " + member + " on " + o.name);
	}

	static object Value (Type type, string s)
	{
		// References are given as object names, a Vector3 as x,y,z, and any other type goes
		// through Convert.ChangeType.
		if (type == typeof (GameObject)) return Find (s);
		if (type == typeof (Transform)) return Find (s).transform;
		if (type != typeof (Vector3)) return Convert.ChangeType (s, type);
		float[] v = s.Split (',').Select (float.Parse).ToArray ();
		return new Vector3 (v[0], v[1], v[2]);
	}

	static void Show ()
	{
		Console.WriteLine ("level " + (Application.loadedLevelName ?? "-") + ", time scale " + Time.timeScale);
		foreach (GameObject o in Engine.objects) {
			string s = o.name + " " + o.tag + " " + o.transform.position;
			if (!o.transform.localScale.Equals (new Vector3 (1, 1, 1))) s += " scale " + o.transform.localScale;
			if (!o.activeSelf) s += " inactive";
			Animator a = o.GetComponent<Animator> ();
			if (a != null) s += string.Concat (a.flags.Where (f => f.Value).Select (f => " " + f.Key));
			Renderer r = o.GetComponent<Renderer> ();
			if (r != null) s += " layer " + r.sortingLayerName + " offset " + r.material.GetTextureOffset ("_MainTex");
			Console.WriteLine (s);
		}
	}
}
