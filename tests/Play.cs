using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the console player, as a fresh start would: the game's static fields at
/// their first values, PlayerPrefs in a new folder, scene 0 loaded.
/// </summary>
static class Play {
	static bool Shop { get { return Application.loadedLevel > 5; } }
	static string Browser { get { return Shop ? "ChosepetsControl" : "ChoosePets"; } }
	static string Bike { get { return MainMenu.counter == 2 ? "PoliceBike" : "CrossBike"; } }

	// From the start panel, on the bike chosen there, through the level select to the loaded level.
	public static string Load (int level, int bike = 1) {
		return Do ([ "click MainMenu Playy", .. Enumerable.Repeat ("click MainMenu Next", bike - 1), "click MainMenu StartGame",
			"click MainMenu Level" + level, "wait 2.1" ]);
	}

	// From the menu into the level: past the intro to the pets, or on the bike into the pet shop.
	public static string Level (int level, int bike = 1) {
		return Load (level, bike) + Do ([ .. level <= 5
			? new[] { "click ChoosePets Skip", "click ChoosePets Okbtn" }
			: new[] { "click Genral2 OkayButton", "enter PetshopTriiger " + Bike, "wait 2.1" } ]);
	}

	// Picks the pet in the level's browser and takes it to the bike.
	public static string Mount (int pet = 1) {
		return Do ([ .. Enumerable.Repeat ("click " + Browser + " Next", pet - 1), "click " + Browser + " SelectAnimal",
			.. Shop ? new[] { "wait 6" } : new string[0], "enter BikeOn Human", "wait 3.1" ]);
	}

	public static string DropOff () {
		return Do ("enter " + (Shop ? "Phalidestiiii " : "PhaliDEsti ") + Bike, "wait 2.1");
	}

	public static string Start (params string[] commands) {
		foreach (Type type in typeof (MainMenu).Assembly.GetTypes ())
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
		Environment.SetEnvironmentVariable ("PLAYERPREFS_DIR", Directory.CreateTempSubdirectory ().FullName);
		return Do (() => Player.Run (TextReader.Null), commands);
	}

	public static string Do (params string[] commands) {
		return Do (null, commands);
	}

	static string Do (Action first, string[] commands) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			first?.Invoke ();
			foreach (string command in commands)
				Player.Command (command);
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	public static GameObject Obj (string name) {
		return Engine.Objects.Single (o => o.name == name);
	}

	public static bool On (string name) {
		return Obj (name).activeSelf;
	}

	public static string Text (string name) {
		return Obj (name).GetComponent<Text> ().text;
	}

	public static string Clip (string name) {
		return Obj (name).GetComponent<Animation> ().playing;
	}

	public static Vector3 At (string name) {
		return Obj (name).transform.position;
	}

	// The names of the objects shown among those given.
	public static string[] Shown (params string[] names) {
		return names.Where (On).ToArray ();
	}
}
