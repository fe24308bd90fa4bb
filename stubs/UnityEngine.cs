// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), with only the members the scripts
// in src/ call. It keeps the state the engine would keep; the host program (Host.cs) plays the
// Unity player: it loads scenes, runs frames and calls what comes due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using BigGustave;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public Transform transform = new Transform ();
		public bool activeInHierarchy { get; private set; } = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
		}
		public void SetActive (bool value) {
			activeInHierarchy = value;
		}
		public T GetComponent<T> () where T : Component {
			return (T)GetComponent (typeof (T));
		}
		// A scene holds what its scripts ask for, so a missing component is added the first time.
		public Component GetComponent (Type type) {
			var found = components.Find (type.IsInstanceOfType);
			if (found == null) {
				found = (Component)Activator.CreateInstance (type);
				found.gameObject = this;
				components.Add (found);
			}
			return found;
		}
	}

	public class Object {
		// Nothing native is held here, so there is nothing to free.
		public static void Destroy (Object obj) {
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		// Invoke calls waiting for Time.time to reach their time; the host runs them after Update.
		internal static readonly List<(float time, MonoBehaviour target, string method)> queued = new List<(float, MonoBehaviour, string)> ();

		public void Invoke (string methodName, float time) {
			queued.Add ((Time.time + time, this, methodName));
		}
		// Nothing waits for a frame here, so a routine runs through at once, nested routines too.
		public void StartCoroutine (IEnumerator routine) {
			while (routine.MoveNext ()) {
				if (routine.Current is IEnumerator nested) {
					StartCoroutine (nested);
				}
			}
		}
		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	// Keeps the Euler angles it was made from; nothing here turns an object.
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion (); } }

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
	}

	public class Canvas : Behaviour {
	}

	public class Material {
		public string name;
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public class AudioClip {
		public string name;
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		float playingUntil;

		public bool isPlaying { get { return Time.time < playingUntil; } }

		public void Play () {
			playingUntil = Time.time + (clip == null ? 0 : clip.length);
			Console.WriteLine ("sound " + gameObject.name + (clip == null ? "" : " " + clip.name));
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	// Keys live in memory for the whole run; a missing key reads 0.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}
		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Time {
		public static float timeScale = 1;
		// Scaled seconds since the run began; the host moves it on with each frame.
		public static float time { get; internal set; }
	}

	public static class Input {
		internal static string held;

		public static bool GetKey (string name) {
			return name == held;
		}
	}

	public static class Application {
		// The build settings' scenes, in build order.
		internal static readonly string[] levels = { "Loading", "PlayScreen", "Main" };
		internal static string loadedLevelName, levelAsked;
		internal static bool quit;

		public static string identifier = "com.example.flight.pilot";
		public static string persistentDataPath = Path.Combine (Path.GetTempPath (), "persistentDataPath");
		// Not the editor, so scripts take their device branch.
		public static bool isEditor { get { return false; } }
		public static int loadedLevel { get { return Array.IndexOf (levels, loadedLevelName); } }

		// The host loads the scene asked for once the current call or frame is over.
		public static void LoadLevel (string name) {
			levelAsked = name;
		}
		public static void LoadLevel (int index) {
			LoadLevel (levels[index]);
		}
		public static void Quit () {
			Console.WriteLine ("quit");
			quit = true;
		}
		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
		public static void LogWarning (object message) {
			Console.WriteLine ("warning: " + message);
		}
		public static void LogError (object message) {
			Console.WriteLine ("error: " + message);
		}
	}

	// The screen of a phone held sideways.
	public static class Screen {
		public static int width = 1280, height = 720;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class WaitForEndOfFrame {
	}

	public class Texture2D : Object {
		readonly int width, height;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}
		// Nothing is rendered here, so the screen reads back blank.
		public void ReadPixels (Rect source, int destX, int destY) {
		}
		public void Apply () {
		}
		public byte[] EncodeToPNG () {
			return PngBuilder.Create (width, height, true).Save ();
		}
	}

	// Stand-in for the bridge to Android's Java classes: each call is printed with its arguments,
	// and an object prints as its class and constructor arguments with the calls made on it.
	public class AndroidJavaObject {
		protected readonly string printedName;
		readonly List<string> calls = new List<string> ();

		public AndroidJavaObject (string className, params object[] args) {
			printedName = className + (args.Length == 0 ? "" : "(" + string.Join (", ", args) + ")");
		}
		public override string ToString () {
			return printedName + (calls.Count == 0 ? "" : " [" + string.Join ("; ", calls) + "]");
		}
		public void Call (string methodName, params object[] args) {
			calls.Add (methodName + "(" + string.Join (", ", args) + ")");
			Console.WriteLine ("android " + printedName + "." + calls[calls.Count - 1]);
		}
		// Builder methods such as the intent's setAction and putExtra return the object itself.
		public T Call<T> (string methodName, params object[] args) {
			Call (methodName, args);
			return (T)(object)this;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {

		public AndroidJavaClass (string className) : base (className) {
		}
		// Android's value of the int constants the scripts read.
		static readonly Dictionary<string, int> constants = new Dictionary<string, int> {
			{ "android.content.Intent.FLAG_GRANT_READ_URI_PERMISSION", 1 },
		};

		// A static field or call's result stands for itself: its full name, as a string or an object.
		public T GetStatic<T> (string fieldName) {
			var name = printedName + "." + fieldName;
			return typeof (T) == typeof (int) ? (T)(object)constants[name] : Named<T> (name);
		}
		public T CallStatic<T> (string methodName, params object[] args) {
			var call = printedName + "." + methodName + "(" + string.Join (", ", args) + ")";
			Console.WriteLine ("android " + call);
			return Named<T> (call);
		}
		static T Named<T> (string name) {
			return (T)(typeof (T) == typeof (string) ? name : (object)new AndroidJavaObject (name));
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	// A button starts locked, as the level buttons stand in the scene, until a script unlocks it.
	public class Button : Behaviour {
		public bool interactable;
	}

	public class Slider : Behaviour {
		public float value;
	}
}
