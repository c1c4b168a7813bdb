// The console player. It does the engine's part and no more: it builds the game's scenes, loads
// scene 0, then hands on typed commands, one a line, until the input ends. Each command runs
// within a frame of 1/30 s, so a scene load that it asks for happens at that frame's end.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player {
	const float FrameLength = 1 / 30f;

	public static void Main () {
		Run (Console.In);
	}

	public static void Run (TextReader input) {
		Scenes.Register ();
		Engine.Boot (0);
		// A line that is null ends the loop, so input that runs out ends the run. A blank line
		// does not end it.
		for (string line; (line = input.ReadLine ()) != null;)
			Command (line);
	}

	public static void Command (string line) {
		// Repeated spaces give no empty words. A blank line gives no words at all, so
		// FirstOrDefault yields null and the line does nothing.
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w.FirstOrDefault ()) {
			case null:
				break;
			case "click":
				// The named object and the object for its button must both be shown. When there is
				// no separate button object, the object itself is checked twice. A false result
				// from SendMessage becomes a refusal.
				On (new[] { w [1], Scenes.Button (w [1], w [2]) ?? w [1] }, o => o [0].SendMessage (w [2], o [0]) ? null : "no script on " + w [1] + " has " + w [2]);
				break;
			case "enter":
			case "exit":
				string message = w [0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
				// The trigger on the first object is handed the Collider of the second object.
				On (new[] { w [1], w [2] }, o => o [0].SendMessage (message, o [1].GetComponent<Collider> ()) ? null : w [1] + " is no trigger");
				break;
			case "touch":
			case "untouch":
				// Each touch or mouse command runs exactly one frame. Lifting leaves the last
				// position as it was.
				Engine.fingerHeld = w [0] == "touch";
				if (Engine.fingerHeld)
					Engine.fingerPosition = new Vector2 (Number (w [1]), Number (w [2]));
				Engine.Frame (FrameLength);
				break;
			case "mouse":
			case "unmouse":
				Engine.mouseHeld = w [0] == "mouse";
				if (Engine.mouseHeld)
					Engine.mousePosition = new Vector3 (Number (w [1]), Number (w [2]), 0);
				Engine.Frame (FrameLength);
				break;
			case "key":
				Engine.keys.Add (Enum.Parse<KeyCode> (w [1]));
				Engine.Frame (FrameLength);
				break;
			case "unkey":
				Engine.keys.Remove (Enum.Parse<KeyCode> (w [1]));
				Engine.Frame (FrameLength);
				break;
			case "wait":
				// The wait is rounded to whole frames: "wait 1" runs 30 frames and "wait 0.1" runs
				// 3. Anything under half a frame runs none.
				for (int frames = (int)Math.Round (Number (w [1]) / FrameLength); frames > 0; frames--)
					Engine.Frame (FrameLength);
				break;
			case "show":
				Show ();
				break;
			default:
				Console.WriteLine ("refused: unknown command " + w [0]);
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			Console.WriteLine ("refused: " + line + ": " + e.Message);
		}
	}

	static float Number (string text) {
		// The invariant culture makes "0.1" parse the same under any system locale.
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	// Runs the action within a frame, on objects of the loaded scene that are shown.
	static void On (string[] names, Func<GameObject[], string> action) {
		// Only the object's own active flag counts. When several objects share a name, the first
		// active one is used.
		GameObject[] found = names.Select (n => Engine.Objects.FirstOrDefault (o => o.name == n && o.activeSelf)).ToArray ();
		// Only the first missing name is reported, and the action then never runs.
		int missing = Array.IndexOf (found, null);
		if (missing >= 0)
			Console.WriteLine ("refused: " + names [missing] + " is not shown");
		else
			Engine.Frame (FrameLength, () => {
				string refusal = action (found);
				if (refusal != null)
					Console.WriteLine ("refused: " + refusal);
			});
	}

	/// <summary>
	/// Position and facing are printed only when they differ from the origin and the identity
	/// rotation. This keeps lines short for objects that have not moved.
	/// </summary>
	static void Show () {
		Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "level {0}, timeScale {1}, audio {2}",
			Application.loadedLevel, Time.timeScale, AudioListener.pause ? "paused" : "on"));
		foreach (GameObject o in Engine.Objects) {
			string line = o.name + (o.activeSelf ? " on" : " off");
			if (o.GetComponent<Text> () != null)
				line += " \"" + o.GetComponent<Text> ().text + "\"";
			if (o.GetComponent<Animation> () != null && o.GetComponent<Animation> ().playing != null)
				line += " playing " + o.GetComponent<Animation> ().playing;
			if (o.GetComponent<Slider> () != null)
				line += string.Format (CultureInfo.InvariantCulture, " value {0:F2}", o.GetComponent<Slider> ().value);
			if (o.transform.position.magnitude > 0)
				line += " at " + o.transform.position;
			if (!o.transform.rotation.Equals (Quaternion.identity))
				line += " facing " + o.transform.TransformDirection (Vector3.forward);
			Console.WriteLine (line);
		}
		// The prefs file exists only once something has been saved.
		if (File.Exists (Engine.PrefsFile))
			foreach (string pref in File.ReadLines (Engine.PrefsFile))
				Console.WriteLine ("PlayerPrefs " + pref);
	}
}
