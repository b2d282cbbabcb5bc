// A plain stand-in for the Unity engine, which cannot run here: only the members that src/ calls,
// plus the few that the start (example/) and the tests need to play the engine's and the player's
// part. It keeps its state in memory, draws nothing, and prints one short line for what a player
// would see happen.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class Texture : Object {
		public int width;
		public int height;
	}

	public class AudioClip : Object {
	}

	public class GUIStyle : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public enum KeyCode { None, Escape }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object {
		public bool activeSelf = true;
		public List<MonoBehaviour> components = new List<MonoBehaviour> ();

		public MonoBehaviour AddComponent (Type componentType) {
			MonoBehaviour script = (MonoBehaviour)Activator.CreateInstance (componentType);
			script.gameObject = this;
			components.Add (script);
			return script;
		}

		public void SetActive (bool value) {
			if (activeSelf != value)
				Console.WriteLine (name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		/// <summary>
		/// Unlike Unity, which sends no messages to inactive objects, this stub calls the method on
		/// every component whether activeSelf is true or false.
		/// </summary>
		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (MonoBehaviour script in components.ToArray ())
				received |= script.Receive (methodName);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine ("error: SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class MonoBehaviour : Object {
		class Repeating { public string methodName; public float time, repeatRate; }

		public GameObject gameObject;
		/// <summary>
		/// In Unity, the audio property gives the object's attached AudioSource, or null when it
		/// has none. This stub gives every script its own new AudioSource.
		/// </summary>
		public AudioSource audio = new AudioSource ();
		List<Repeating> repeating = new List<Repeating> ();

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			repeating.Add (new Repeating { methodName = methodName, time = Time.time + time, repeatRate = repeatRate });
		}

		// The engine's part: calls each method that InvokeRepeating made due by Time.time.
		public void RunInvokes () {
			foreach (Repeating r in repeating)
				for (; r.time <= Time.time; r.time += r.repeatRate)
					Receive (r.methodName);
		}

		internal bool Receive (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
				method.Invoke (this, null);
			return method != null;
		}
	}

	public class AudioSource {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
			Console.WriteLine ("audio plays" + (clip == null ? "" : " " + clip.name) + (loop ? ", looped" : ""));
		}

		public void Stop () {
			isPlaying = false;
			Console.WriteLine ("audio stops");
		}

		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine ("click sound " + clip.name);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero = new Vector3 (0, 0, 0);
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	// Only the scale part is kept: it is all that the scripts set.
	public struct Matrix4x4 {
		public Vector3 scale;
		public static Matrix4x4 identity = TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1));
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 { scale = s }; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Input {
		// The click (screen pixels from the top left) and the key of the current frame.
		public static Vector2? click;
		public static KeyCode key;
		public static bool GetKeyDown (KeyCode k) { return key == k; }
		/// <summary>
		/// In Unity, GetKeyUp is true only on the frame the key is released, never on the frame it
		/// goes down. Here both GetKeyDown and GetKeyUp are true on any frame whose typed line
		/// pressed that key.
		/// </summary>
		public static bool GetKeyUp (KeyCode k) { return key == k; }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time;
	}

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.identity;
		// What the frame drew, by name.
		public static List<string> drawn = new List<string> ();

		public static bool Button (Rect position, string text, GUIStyle style) {
			drawn.Add (style.name);
			return Input.click != null && position.Contains (new Vector2 (Input.click.Value.x / matrix.scale.x, Input.click.Value.y / matrix.scale.y));
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn.Add ("\"" + text + "\"");
		}

		public static void DrawTexture (Rect position, Texture image) {
			drawn.Add (image.name);
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool quitRequested;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Console.WriteLine ("loads level " + name);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("opens " + url);
		}

		/// <summary>
		/// Unity closes the player here. This stub only sets the flag, which stops the read loop in
		/// Main.
		/// </summary>
		public static void Quit () {
			quitRequested = true;
			Console.WriteLine ("quits");
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Unity writes these values to disk. This stub keeps them in memory only, so they are lost
		/// when the process ends.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) { return values.ContainsKey (key) ? values[key] : defaultValue; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine ("log: " + message); }
	}
}
