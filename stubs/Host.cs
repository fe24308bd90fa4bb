// Plays the Unity player's part: loads the scenes of the build, runs their scripts frame by frame and
// takes a player's commands, one a line on standard input (see the README).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Unity takes a scene's objects and field values from the scene file, but Load builds each script
/// on its own GameObject named after its type. It then fills every public field through Fill, so a
/// field Fill returns null for keeps the value the script's constructor gave it.
/// </summary>
public static class Host {
	const int FramesPerSecond = 30;
	const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	static readonly Dictionary<string, Type[]> SceneScripts = new Dictionary<string, Type[]> {
		{ "Loading", new Type[0] },
		{ "PlayScreen", new[] { typeof (PlayScreen), typeof (TruckSelection), typeof (UnityAdsRewardedButton), typeof (LevelSelection) } },
		{ "Main", new[] { typeof (SoundScript), typeof (InstructionScreen), typeof (PauseSetting), typeof (ShareImage) } },
	};
	// Objects and canvases shown before the scripts run; the others start hidden, as does the
	// message text. Other components start enabled.
	static readonly string[] Shown = { "Player", "Aeroplane", "Road", "water", "RCCCanvas", "levelbtn" };
	// The purchase button goes by two names.
	static readonly Dictionary<string, string> SameObject = new Dictionary<string, string> { { "PurchaseBtn", "PurchasedBtn" } };

	public static List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
	public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();

	static void Main (string[] args) {
		Load (args.Length > 0 ? args[0] : "PlayScreen");
		for (string line; !Application.quit && (line = Console.ReadLine ()) != null;) {
			Command (line);
		}
	}

	public static void Load (string scene) {
		if (!SceneScripts.ContainsKey (scene)) {
			Console.WriteLine ("unknown scene " + scene);
			return;
		}
		Console.WriteLine ("scene " + scene);
		Application.loadedLevelName = scene;
		Application.levelAsked = null;
		MonoBehaviour.queued.Clear ();
		objects = new Dictionary<string, GameObject> ();
		scripts = SceneScripts[scene].Select (type => (MonoBehaviour)new GameObject (type.Name).GetComponent (type)).ToList ();
		foreach (var script in scripts) {
			foreach (var field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
				field.SetValue (script, Fill (field.FieldType, field.Name) ?? field.GetValue (script));
			}
		}
		Call ("Awake");
		Call ("Start");
	}

	// One object a name within a scene; arrays get 21 entries, as levels up to 20 index them.
	static object Fill (Type type, string name) {
		if (type.IsArray) {
			var array = Array.CreateInstance (type.GetElementType (), 21);
			for (int i = 0; i < array.Length; i++) {
				array.SetValue (Fill (type.GetElementType (), name + "[" + i + "]"), i);
			}
			return array;
		}
		if (type == typeof (AudioClip)) {
			return new AudioClip { name = name, length = 3 };
		}
		if (type == typeof (Material)) {
			return new Material { name = name };
		}
		if (type != typeof (GameObject) && !type.IsSubclassOf (typeof (Component))) {
			return null;
		}
		name = SameObject.GetValueOrDefault (name, name);
		if (!objects.TryGetValue (name, out var found)) {
			found = objects[name] = new GameObject (name);
			bool shown = Shown.Contains (name.Split ('[')[0]);
			found.SetActive (shown || type != typeof (GameObject));
			if (type != typeof (GameObject)) {
				((Behaviour)found.GetComponent (type)).enabled = shown || (type != typeof (Canvas) && name != "UnityVideoMsg");
			}
		}
		return type == typeof (GameObject) ? found : found.GetComponent (type);
	}

	// A script's method by name, private ones too, as the engine finds Update and Invoke's targets.
	static MethodInfo Method (MonoBehaviour script, string name) {
		return script?.GetType ().GetMethod (name, AnyMethod, Type.EmptyTypes);
	}

	static void Call (string method) {
		foreach (var script in scripts) {
			Method (script, method)?.Invoke (script, null);
		}
	}

	// Each script's Update, then the Invoke calls come due, then a scene load asked for.
	public static void Frame () {
		// Unity's frame time varies, but here every frame is a fixed thirtieth of a second scaled
		// by timeScale, so "wait 1.5" runs 45 frames and a timeScale near zero keeps queued Invoke
		// calls from coming due.
		Time.time += Time.timeScale / FramesPerSecond;
		Call ("Update");
		for (int i; (i = MonoBehaviour.queued.FindIndex (call => call.time <= Time.time)) >= 0;) {
			var due = MonoBehaviour.queued[i];
			MonoBehaviour.queued.RemoveAt (i);
			Method (due.target, due.method).Invoke (due.target, null);
		}
		LoadAsked ();
	}

	static void LoadAsked () {
		if (Application.levelAsked != null) {
			Load (Application.levelAsked);
		}
	}

	public static void Command (string line) {
		// A command Host has no case for runs as "Script.method" on the loaded scene, and any
		// exception is printed rather than thrown, so a caller sees a failure only in the output.
		var words = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (words.FirstOrDefault ()) {
			case null:
				break;
			case "wait":
				for (int i = (int)Math.Round (float.Parse (words[1]) * FramesPerSecond); i > 0; i--) {
					Frame ();
				}
				break;
			case "key":
				Input.held = words[1];
				Frame ();
				Input.held = null;
				break;
			case "ad":
				Advertisement.nextResult = Enum.Parse<ShowResult> (words[1], true);
				break;
			case "load":
				Load (words[1]);
				break;
			case "show":
				Show ();
				break;
			default:
				var name = words[0].Split ('.');
				var script = scripts.FirstOrDefault (s => s.GetType ().Name == name[0]);
				var method = name.Length == 2 ? Method (script, name[1]) : null;
				if (method == null) {
					Console.WriteLine ("unknown command, script or method: " + line);
					break;
				}
				method.Invoke (script, null);
				LoadAsked ();
				break;
			}
		} catch (Exception e) {
			Input.held = null;
			Console.WriteLine (line + ": " + (e.InnerException ?? e).Message);
		}
	}

	static void Show () {
		foreach (var shown in objects.Values) {
			var line = shown.name + " " + (shown.components.Count == 0 ? "GameObject" : string.Join ("+", shown.components.Select (c => c.GetType ().Name)));
			line += shown.activeInHierarchy && shown.components.OfType<Behaviour> ().All (b => b.enabled) ? " shown" : " hidden";
			foreach (var component in shown.components) {
				line += component switch {
					Text text => " text \"" + text.text + "\"",
					Button button => " interactable " + button.interactable,
					Slider slider => " value " + slider.value,
					Rigidbody body => " constraints " + body.constraints,
					_ => "",
				};
			}
			Console.WriteLine (line + " position " + shown.transform.position + " rotation " + shown.transform.rotation.eulerAngles);
		}
		Console.WriteLine ("Time.timeScale " + Time.timeScale + ", AudioListener.pause " + AudioListener.pause + ", RenderSettings.skybox " + (RenderSettings.skybox == null ? "default" : RenderSettings.skybox.name));
		foreach (var pref in PlayerPrefs.ints) {
			Console.WriteLine ("PlayerPrefs " + pref.Key + " " + pref.Value);
		}
	}
}
