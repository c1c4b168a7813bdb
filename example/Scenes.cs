// The engine's part of the game's scenes, which the engine's editor would hold: each scene's
// objects, the scripts on them and their inspector fields, registered by build index. An object is
// named after the field that it fills, and an object that two scripts name is one object, also
// where their spellings differ. With no parenting here, a script that would sit on a panel or
// canvas sits on that panel's own object.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	static readonly Dictionary<string, string> Same = new Dictionary<string, string> {
		{ "Loadingpanel", "LoadingPanel" }, { "ChoosePetsCam", "ChoosePetcam" }, { "Bikecam", "MainCam" },
		{ "Maincam", "MainCam" }, { "BikeControl", "BikeControls" }, { "ChoosepetsControl", "ChosepetsControl" },
		{ "DumyCros", "DumyCross" }, { "DummyNormal", "DumyNormal" }, { "crossBike", "CrossBike" },
		{ "Humancam", "HumanCam" }, { "CharacterCAm", "HumanCam" }, { "HumanCanvass", "HumanCanvas" },
		{ "timer", "Timer" },
	};
	static Dictionary<string, GameObject> made;
	static Dictionary<(string, string), string> buttons;

	// Scene 0 is the main menu, 1 to 5 the pet-first levels, 6 to 10 the pet-shop levels.
	public static void Register () {
		Engine.Register (0, Menu);
		for (int level = 1; level <= 10; level++)
			Engine.Register (level, level <= 5 ? PetFirst : PetShop);
	}

	static void Menu () {
		made = new Dictionary<string, GameObject> ();
		buttons = new Dictionary<(string, string), string> ();
		Add<MainMenu> ("MainMenu");
		Off ("ChooseBikePanel", "SelectLevel", "LoadingPanel", "ButtonSoundd", "PoliceBike", "unlockbtn", "panchsoo");
		Buttons ("MainMenu", "Startpanel", "Playy", "RAte", "More");
		Buttons ("MainMenu", "ChooseBikePanel", "Next", "previous", "BackTostartPanel");
		Buttons ("MainMenu", "Playbtn", "StartGame");
		Buttons ("MainMenu", "unlockbtn", "Unlock");
		Buttons ("MainMenu", "SelectLevel", Enumerable.Range (1, 10).Select (level => "Level" + level).ToArray ());
	}

	static void PetFirst () {
		Level ();
		Add<ChoosePets> ("ChoosePets");
		Add<Genral> ("Genral");
		Stick<PlayerJoyStick> (0.18f).slider.value = 1;
		Add<HumanGenral> ("HumanCanvas");
		Walker<AgentTraffic> ("RouteToGoal", new Vector3 (40, 0, 0), new Vector3 (40, 0, 6), new Vector3 (44, 0, 10));
		Trigger<PhaliDEsti> ("PhaliDEsti");
		Trigger<HapyyGirl> ("HapyyGirl");
		Add<Animation> ("Girl").Play ("Happy");
		Trigger<HitOFF> ("HitOFF");
		Add<Rotation> ("Rotation").RotateAmount = Vector3.up;
		At ("RearLookAt", new Vector3 (5, 1, 8));
		Add<RearLookAt> ("RearLookAt").target = O ("CrossBike").transform;
		Off ("CrossBike", "PoliceBike", "BikeControls", "MainCam", "Instructionpanel");
		Buttons ("ChoosePets", "SkipButton", "Skip");
		Buttons ("ChoosePets", "Instructionpanel", "Okbtn");
		Buttons ("ChoosePets", "ChosepetsControl", "Next", "Previus");
		Buttons ("ChoosePets", "SelectBtn", "SelectAnimal");
		Buttons ("HumanCanvas", "runButton", "runactive", "runUpactive");
	}

	static void PetShop () {
		Level ();
		At ("Human", new Vector3 (0, 0, 20));
		Add<Genral2> ("Genral2");
		Trigger<PetshopTriiger> ("PetshopTriiger");
		At ("crossBikeStartPoition", new Vector3 (5, 0, 12));
		At ("Policbikestartposition", new Vector3 (7, 0, 12));
		Add<ChoosePetsss> ("ChosepetsControl");
		Stick<PlayerJoyStickMouse1> (0.25f);
		Walker<AgentTraffic> ("RouteToBike", new Vector3 (0, 0, 20), new Vector3 (0, 0, 14), new Vector3 (6, 0, 10));
		Walker<AgentTrafic2> ("RouteToGoal", new Vector3 (40, 0, 0), new Vector3 (40, 0, 6), new Vector3 (44, 0, 10));
		Trigger<Phalidestiiii> ("Phalidestiiii");
		Buttons ("Genral2", "instructionpanel", "OkayButton");
		Buttons ("ChosepetsControl", "SelectBtn", "SelectAnimal");
	}

	// What every level holds: the bikes, the Human, the bike's trigger and controls, the timer,
	// the skip button, the goal, the panels and cages that start hidden, and the pause and
	// completion panels' buttons.
	static void Level () {
		made = new Dictionary<string, GameObject> ();
		buttons = new Dictionary<(string, string), string> ();
		foreach (string bike in new[] { "CrossBike", "PoliceBike" }) {
			O (bike).tag = "Player";
			Add<Rigidbody> (bike);
			Add<Collider> (bike);
		}
		At ("CrossBike", new Vector3 (5, 0, 10));
		At ("PoliceBike", new Vector3 (7, 0, 10));
		O ("Human").tag = "Human";
		Add<CharacterController> ("Human");
		Add<Animation> ("Human");
		Add<Collider> ("Human");
		At ("MovetoPosition", new Vector3 (40, 0, 0));
		Trigger<BikeOn> ("BikeOn");
		Add<BikeGenral> ("BikeControls");
		Add<Timerr> ("Timer");
		Add<Rewarded> ("Unlockbtn");
		Trigger<Destination> ("FinalDesti");
		Off ("LoadingPanel", "pausepanel", "BtnAudio", "Timer", "Minimap", "Destination", "FinalDesti", "fail",
			"gameoverpanel", "Unlockbtn", "Completed", "DumyCross", "DumyNormal", "HumanCam", "Human", "HumanCanvas",
			"ChoosePetcam", "ChosepetsControl", "PoliceBikeNormalCage", "PoliceBikeFishCage", "CrossBikeNormalCage",
			"CrossBikeFishCage");
		for (int slot = 0; slot < 8; slot++)
			Off ("PoliceBikeAnimals" + slot, "CrossBikeAnimals" + slot);
		foreach (string script in new[] { "Genral", "Genral2", "BikeControls", "HumanCanvas" })
			Buttons (script, "pausepanel", "Resum");
		foreach (string script in new[] { "Genral", "Genral2", "BikeControls" })
			Buttons (script, "Completed", "Next");
	}

	// The object that the button calling the method on the named object sits on, in the loaded
	// scene; null for a handler that no button of the scene holds back.
	public static string Button (string target, string method) {
		string on;
		return buttons.TryGetValue ((target, method), out on) ? on : null;
	}

	static void Buttons (string target, string on, params string[] methods) {
		foreach (string method in methods)
			buttons [(target, method)] = O (on).name;
	}

	static GameObject O (string name) {
		string same;
		if (Same.TryGetValue (name, out same))
			name = same;
		GameObject found;
		if (!made.TryGetValue (name, out found))
			made [name] = found = new GameObject (name);
		return found;
	}

	static GameObject At (string name, Vector3 position) {
		O (name).transform.position = position;
		return O (name);
	}

	static void Off (params string[] names) {
		foreach (string name in names)
			O (name).SetActive (false);
	}

	// The object's component of that type, added when it has none, with its inspector fields filled.
	static T Add<T> (string name) where T : Component, new() {
		T component = O (name).GetComponent<T> () ?? O (name).AddComponent<T> ();
		foreach (FieldInfo field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			if (field.FieldType == typeof (GameObject))
				field.SetValue (component, O (field.Name));
			else if (field.FieldType == typeof (GameObject[]))
				field.SetValue (component, Enumerable.Range (0, 8).Select (i => O (field.Name + i)).ToArray ());
			else if (field.FieldType == typeof (Text))
				field.SetValue (component, Add<Text> (field.Name));
			else if (field.FieldType == typeof (Slider))
				field.SetValue (component, Add<Slider> (field.Name));
		}
		return component;
	}

	static T Trigger<T> (string name) where T : Component, new() {
		Add<Collider> (name);
		return Add<T> (name);
	}

	// The Human's walker, disabled until a script turns it on, with a route of its own.
	static void Walker<T> (string route, params Vector3[] nodes) where T : AgentTraffic, new() {
		T walker = Add<T> ("Human");
		walker.enabled = false;
		walker.path = Add<PathTraffic> (route);
		walker.path.nodes = nodes.Select ((node, i) => At (route + i, node).transform).ToArray ();
	}

	// The joystick sits on the human's canvas at x 0.15 and the given height, in fractions of the
	// screen, with a texture 120 pixels square around it, and drives the Human.
	static T Stick<T> (float height) where T : Component, new() {
		At ("HumanCanvas", new Vector3 (0.15f, height, 0));
		Add<GUITexture> ("HumanCanvas").pixelInset = new Rect (-60, -60, 120, 120);
		T stick = Add<T> ("HumanCanvas");
		typeof (T).GetField ("player").SetValue (stick, O ("Human").transform);
		return stick;
	}
}
