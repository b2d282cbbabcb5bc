// The start: does Unity's part for the scripts in src/ and no more. It builds a scene's objects,
// fills their public fields as the inspector would, calls Start, then runs one frame for each line
// typed on standard input.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene {
	static Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]> {
		{ "main menu", new Type[] { typeof (MainUI), typeof (HeyMainCalling) } },
		{ "main_menu 2", new Type[] { typeof (c) } },
		{ "Basket_Match", new Type[] { typeof (Game_Play_GUI) } },
	};

	public static List<GameObject> objects = new List<GameObject> ();
	static string drew = "";

	// Loads a scene, or the one script of that name; false when neither has that name.
	public static bool Load (string name) {
		Type script = typeof (MainUI).Assembly.GetType (name);
		if (!scenes.ContainsKey (name) && script == null)
			return false;
		objects.Clear ();
		Application.loadedLevelName = name;
		foreach (Type type in scenes.ContainsKey (name) ? scenes[name] : new Type[] { script })
			Add (type.Name, type);
		foreach (GameObject o in objects.ToArray ())
			o.SendMessage ("Start", SendMessageOptions.DontRequireReceiver);
		return true;
	}

	// Puts the script on its own object, after the objects that its fields hold.
	static GameObject Add (string name, Type script) {
		GameObject o = new GameObject { name = name };
		if (script != null) {
			MonoBehaviour b = o.AddComponent (script);
			foreach (FieldInfo field in script.GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				field.SetValue (b, Fill (field.Name, field.FieldType, field.GetValue (b)));
		}
		objects.Add (o);
		return o;
	}

	static object Fill (string name, Type type, object value) {
		if (type == typeof (string[]))
			return new string[] { "Team 1", "Team 2", "Team 3", "Team 4" };
		if (type == typeof (GameObject))
			return Add (name, name == "Ads_" ? typeof (heyzap_meditation) : name == "banner" ? typeof (BannerCall) : null);
		if (type.IsArray) {
			Array items = Array.CreateInstance (type.GetElementType (), 4);
			for (int i = 0; i < 4; i++)
				items.SetValue (Fill (name + "[" + i + "]", type.GetElementType (), null), i);
			return items;
		}
		if (!typeof (UnityEngine.Object).IsAssignableFrom (type))
			return value;
		UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance (type);
		placeholder.name = name;
		return placeholder;
	}

	// One frame: `click X Y`, `key Escape`, `wait SECONDS`, `send METHOD` or an empty line.
	public static void Frame (string line) {
		string[] words = line.Split (' ');
		Input.click = words[0] == "click" ? new Vector2 (float.Parse (words[1]), float.Parse (words[2])) : (Vector2?)null;
		Input.key = words[0] == "key" ? Enum.Parse<KeyCode> (words[1]) : KeyCode.None;
		if (words[0] == "wait")
			Time.time += float.Parse (words[1]) * Time.timeScale;
		string level = Application.loadedLevelName;
		if (words[0] == "send")
			foreach (GameObject o in objects.ToArray ())
				o.SendMessage (words[1], SendMessageOptions.DontRequireReceiver);
		foreach (GameObject o in objects.ToArray ()) {
			o.SendMessage ("Update", SendMessageOptions.DontRequireReceiver);
			foreach (MonoBehaviour b in o.components)
				b.RunInvokes ();
		}
		GUI.drawn.Clear ();
		foreach (GameObject o in objects.ToArray ()) {
			GUI.matrix = Matrix4x4.identity;
			o.SendMessage ("OnGUI", SendMessageOptions.DontRequireReceiver);
		}
		string now = string.Join (" ", GUI.drawn);
		if (now != drew)
			Console.WriteLine ("drew: " + (drew = now));
		if (Application.loadedLevelName != level)
			Load (Application.loadedLevelName);
	}

	static void Main (string[] args) {
		if (!Load (args.Length > 0 ? args[0] : "main menu")) {
			Console.WriteLine ("no scene or script named " + args[0]);
			return;
		}
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine ()) != null)
			Frame (line);
	}
}
