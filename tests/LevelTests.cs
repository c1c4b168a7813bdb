/*
 * Plays whole levels through the console player and checks timers, pausing, failures, pet choice,
 * mounting, delivery and unlocking. Each test resets the game with Play.Start and then reaches its
 * stage with Play.Load, Play.Level, Play.Mount and Play.DropOff, which chain menu clicks, trigger
 * entries and waits. Checks read engine statics such as Time.timeScale, AudioListener.pause and
 * Application.loadedLevel, static fields of game classes, PlayerPrefs, and which named objects are
 * active. Log lines returned by Play.Do show refused clicks, loaded scenes and the numbered ad
 * calls.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests {
	/// <summary>
	/// Every pause button set, meaning the start menu, the walking human, the bike and the riding
	/// level, is crossed with the three buttons of the pause panel.
	/// </summary>
	[Theory]
	[InlineData ("Genral", 1, "Resum", 1)]
	[InlineData ("Genral", 1, "Restart", 1)]
	[InlineData ("Genral", 1, "Mainmenu", 0)]
	[InlineData ("HumanCanvas", 1, "Resum", 1)]
	[InlineData ("HumanCanvas", 1, "Restart", 1)]
	[InlineData ("HumanCanvas", 1, "Mainmenu", 0)]
	[InlineData ("BikeControls", 1, "Resum", 1)]
	[InlineData ("BikeControls", 1, "Restart", 1)]
	[InlineData ("BikeControls", 1, "Mainmenu", 0)]
	[InlineData ("Genral2", 6, "Resum", 6)]
	[InlineData ("Genral2", 6, "Restart", 6)]
	[InlineData ("Genral2", 6, "Mainmenu", 0)]
	public void PauseFreezesTimeAndAudioAndEveryOtherButtonRestoresBoth (string buttons, int level, string button, int levelAfter) {
		Play.Start ();
		Play.Level (level);
		// The human's pause button is only reachable after a pet is chosen, and the bike's only
		// after mounting.
		if (buttons == "HumanCanvas")
			Play.Do ("click ChoosePets SelectAnimal");
		if (buttons == "BikeControls")
			Play.Mount ();
		string output = Play.Do ("click " + buttons + " Pausee");
		// Pausing logs ad call 2 and freezes both time and audio.
		Assert.Contains ("ConsoliAds: interstitial 2", output);
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		Assert.True (Play.On ("pausepanel"));
		output = Play.Do ("click " + buttons + " " + button);
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
		Assert.Equal (levelAfter, Application.loadedLevel);
		Assert.True (button != "Resum" || !Play.On ("pausepanel"));
		// Only Resum keeps the current scene; Restart reloads the same level and Mainmenu loads
		// scene 0, each logging the load.
		Assert.Equal (button != "Resum", output.Contains ("Scene " + levelAfter + " loaded"));
		Assert.Equal (button == "Mainmenu", output.Contains ("ConsoliAds: interstitial 0"));
	}

	[Theory]
	[InlineData ("Genral", 1)]
	[InlineData ("Genral2", 6)]
	public void NextIsPressedOnTheCompletedPanelAndLoadsTheNextLevel (string buttons, int level) {
		Play.Start ();
		Play.Level (level);
		Play.Mount ();
		// Next is refused while the Completed panel is hidden, so it cannot skip an unfinished
		// level.
		Assert.Contains ("refused: Completed is not shown", Play.Do ("click " + buttons + " Next"));
		Play.DropOff ();
		// Entering FinalDesti shows Completed, and only then does Next load level + 1.
		Play.Do ("enter FinalDesti Human", "click " + buttons + " Next");
		Assert.Equal (level + 1, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void RidingLevelStartsFrozenOnTheMenusBikeUntilOkay () {
		Play.Start ();
		// Bike 2 is marked as bought so the menu can start the level on it.
		PlayerPrefs.SetInt ("car2", 2);
		PlayerPrefs.SetFloat ("score", 300);
		Play.Load (6, 2);
		Play.Do ("wait 1");
		Assert.Equal (6, Application.loadedLevel);
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		// Only the bike chosen in the menu is shown, along with the instruction panel, timer and
		// minimap.
		Assert.Equal (new[] { "PoliceBike", "instructionpanel", "Timer", "Minimap" }, Play.Shown ("CrossBike", "PoliceBike", "instructionpanel", "Timer", "Minimap"));
		Assert.Equal ("300", Play.Text ("Scoring"));
		Assert.Equal ("50", Play.Text ("Text"));
		Play.Do ("click Genral2 OkayButton", "wait 1");
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
		Assert.False (Play.On ("instructionpanel"));
		// Time runs only after OkayButton: one second takes the timer from 50 to about 49.
		Assert.InRange (Timerr.timer, 48.9f, 49.1f);
	}

	// The pet-first levels take their time from the menu's level flag, the riding levels from
	// their scene.
	[Theory]
	[InlineData (1, 50)]
	[InlineData (2, 45)]
	[InlineData (3, 35)]
	[InlineData (4, 35)]
	[InlineData (5, 35)]
	[InlineData (6, 50)]
	[InlineData (7, 45)]
	[InlineData (8, 30)]
	[InlineData (9, 30)]
	[InlineData (10, 30)]
	public void EachLevelStartsWithItsOwnTime (int level, float seconds) {
		Play.Start ();
		Play.Load (level);
		Play.Do ("wait 0.1");
		// An exact match after 0.1 seconds shows that the timer has not started counting yet.
		Assert.Equal (seconds, Timerr.timer);
	}

	[Fact]
	public void TimeRunningOutEndsTheLevel () {
		Play.Start ();
		Play.Load (8);
		// Level 8 gives 30 seconds, so after 29 seconds the game-over panel is still hidden.
		Play.Do ("click Genral2 OkayButton", "wait 29");
		Assert.False (Play.On ("gameoverpanel"));
		// Two more seconds pass zero, which logs ad call 3, freezes the game and counts the
		// failure.
		string output = Play.Do ("wait 2");
		Assert.Contains ("ConsoliAds: interstitial 3", output);
		Assert.True (Play.On ("gameoverpanel"));
		// The skip button stays hidden on the first failure, when the count is 1.
		Assert.False (Play.On ("Unlockbtn"));
		Assert.True (AudioListener.pause);
		Assert.Equal (0, Time.timeScale);
		Assert.False (Play.Obj ("Text").GetComponent<UnityEngine.UI.Text> ().enabled);
		Assert.False (Genral2.timerON);
		Assert.Equal (1, PlayerPrefs.GetInt ("count"));
	}

	[Fact]
	public void SkipButtonShowsOnTheSecondFailureOfEveryThree () {
		Play.Start ();
		List<bool> skip = new List<bool> ();
		// The failure count steps 1, 2, 0, 1, and the skip button shows only when it is 2, giving
		// false, true, false, false.
		for (int failure = 0; failure < 4; failure++) {
			Play.Load (8);
			Play.Do ("click Genral2 OkayButton", "wait 31");
			skip.Add (Play.On ("Unlockbtn"));
			Play.Do ("click Genral2 Mainmenu");
		}
		Assert.Equal (new[] { false, true, false, false }, skip);
		Assert.Equal (1, PlayerPrefs.GetInt ("count"));
	}

	[Fact]
	public void RewardedVideoSkipsToTheNextLevelAndUnlocksIt () {
		Play.Start ();
		// Starting the count at 1 makes this failure the second, so the skip button is shown.
		PlayerPrefs.SetInt ("count", 1);
		Play.Load (8);
		Play.Do ("click Genral2 OkayButton", "wait 31");
		string output = Play.Do ("click Unlockbtn ShowwVideo");
		Assert.Contains ("ConsoliAds: rewarded video 4", output);
		// Watching the rewarded video, logged as call 4, loads level 9 and stores its unlock key.
		Assert.Equal (9, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (9, PlayerPrefs.GetInt ("level9unlock"));
	}

	[Fact]
	public void RidingIntoThePetShopSwitchesToThePets () {
		Play.Start ();
		Play.Load (6);
		// Entering the pet shop trigger on the bike starts a loading panel and pauses audio.
		Play.Do ("click Genral2 OkayButton", "wait 1", "enter PetshopTriiger CrossBike");
		Assert.True (Play.On ("LoadingPanel"));
		Assert.True (AudioListener.pause);
		Assert.True (Play.Obj ("CrossBike").GetComponent<Rigidbody> ().isKinematic);
		// The timer is set to 30 and stopped while the pet is chosen; it is still 30 after the
		// 2.1-second load.
		Assert.Equal (30, Timerr.timer);
		Assert.False (Genral2.timerON);
		Play.Do ("wait 2.1");
		Assert.False (AudioListener.pause);
		Assert.False (Play.Obj ("CrossBike").GetComponent<Rigidbody> ().isKinematic);
		// Both bikes are put back on their start points for the ride after the shop.
		Assert.Equal (Play.At ("crossBikeStartPoition"), Play.At ("CrossBike"));
		Assert.Equal (Play.At ("Policbikestartposition"), Play.At ("PoliceBike"));
		Assert.Equal (new[] { "ChoosePetcam", "ChosepetsControl", "DumyCross" },
			Play.Shown ("LoadingPanel", "MainCam", "ChoosePetcam", "ChosepetsControl", "BikeControls", "CrossBike", "PoliceBike", "DumyCross", "DumyNormal", "PetshopTriiger"));
		Assert.Equal (30, Timerr.timer);
	}

	[Fact]
	public void PetIsPickedAfterTheIntro () {
		Play.Start ();
		PlayerPrefs.SetFloat ("score", 120);
		Play.Load (1);
		Play.Do ("wait 0.1");
		Assert.Equal (50, Timerr.timer);
		Assert.Equal ("120", Play.Text ("Scoring"));
		string[] stage = { "MovieCam", "SkipButton", "Instructionpanel", "ChoosePetcam", "ChosepetsControl", "Human", "HumanCam", "HumanCanvas", "DumyCross", "DumyNormal" };
		Assert.Equal (new[] { "MovieCam", "SkipButton", "DumyCross" }, Play.Shown (stage));
		// The intro runs for about 26 seconds and then freezes the game behind the instruction
		// panel.
		Play.Do ("wait 26");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (new[] { "Instructionpanel", "ChoosePetcam", "DumyCross" }, Play.Shown (stage));
		Play.Do ("click ChoosePets Okbtn", "click ChoosePets Next");
		Assert.Equal (1, Time.timeScale);
		// Next moves to pet 2, whose animal slot is 6.
		Assert.True (Play.On ("Animals6"));
		Play.Do ("click ChoosePets SelectAnimal");
		Assert.Equal (new[] { "Human", "HumanCam", "HumanCanvas", "DumyCross" }, Play.Shown (stage));
	}

	[Fact]
	public void SkipEndsTheIntroForGood () {
		Play.Start ();
		Play.Load (1);
		// Skip ends the intro at once and shows the same instruction panel that the intro would
		// end on.
		Play.Do ("wait 1", "click ChoosePets Skip");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (new[] { "Instructionpanel", "ChoosePetcam" }, Play.Shown ("MovieCam", "SkipButton", "Instructionpanel", "ChoosePetcam", "ChosepetsControl"));
		Play.Do ("click ChoosePets Okbtn", "wait 27");
		// 27 seconds later the intro has not come back and the skip button is still hidden, so the
		// click is refused.
		Assert.Contains ("refused: SkipButton is not shown", Play.Do ("click ChoosePets Skip"));
		Assert.Equal (1, Time.timeScale);
		Assert.False (Play.On ("Instructionpanel"));
	}

	[Fact]
	public void ShopPetIsPickedAndTheHumanSetsOff () {
		Play.Start ();
		Play.Level (6);
		// Next, Next, Previus leaves the counter at pet 2, which shows slot 6.
		Play.Do ("click ChosepetsControl Next", "click ChosepetsControl Next", "click ChosepetsControl Previus");
		Assert.True (Play.On ("Animals6"));
		Play.Do ("click ChosepetsControl SelectAnimal");
		// Selecting starts the human's route agent and the walking clip.
		Assert.True (Play.Obj ("Human").GetComponent<AgentTraffic> ().enabled);
		Assert.Equal ("KeepAndWalk", Play.Clip ("Human"));
		Assert.Equal (new[] { "Human", "HumanCam", "HumanCanvas" }, Play.Shown ("ChoosePetcam", "ChosepetsControl", "Human", "HumanCam", "HumanCanvas"));
	}

	// Pet counter 1 to 8 against the animal slot it shows, and the key that unlocks it.
	[Theory]
	[InlineData ("ChoosePets", 1, 3, null, 0)]
	[InlineData ("ChoosePets", 2, 6, null, 0)]
	[InlineData ("ChoosePets", 3, 2, "level2unlock", 2)]
	[InlineData ("ChoosePets", 4, 7, "level3unlock", 3)]
	[InlineData ("ChoosePets", 5, 4, "level5unlock", 5)]
	[InlineData ("ChoosePets", 6, 5, "level6unlock", 6)]
	[InlineData ("ChoosePets", 7, 0, "level7unlock", 7)]
	[InlineData ("ChoosePets", 8, 1, "level8unlock", 8)]
	[InlineData ("ChosepetsControl", 1, 3, null, 0)]
	[InlineData ("ChosepetsControl", 2, 6, null, 0)]
	[InlineData ("ChosepetsControl", 3, 2, "level2unlock", 2)]
	[InlineData ("ChosepetsControl", 4, 7, "level3unlock", 3)]
	[InlineData ("ChosepetsControl", 5, 4, "level5unlock", 5)]
	[InlineData ("ChosepetsControl", 6, 5, "level6unlock", 6)]
	[InlineData ("ChosepetsControl", 7, 0, "level7unlock", 7)]
	[InlineData ("ChosepetsControl", 8, 1, "level8unlock", 8)]
	public void PetIsLockedUntilItsLevelKeyIsSet (string browser, int pet, int slot, string key, int value) {
		Play.Start ();
		// Level 1 has the ChoosePets browser and level 6 the ChosepetsControl one, so each browser
		// is covered.
		Play.Level (browser == "ChoosePets" ? 1 : 6);
		for (int i = 1; i < pet; i++)
			Play.Do ("click " + browser + " Next");
		// Pets 7 and 8 ride in the fish cage and the rest in the normal cage; a locked pet shows
		// the unlock button in place of select.
		Assert.Equal (new[] { "Animals" + slot, pet >= 7 ? "FishCage" : "NormalCAge", key == null ? "SelectBtn" : "UnlockBtn" },
			Play.Shown ("Animals0", "Animals1", "Animals2", "Animals3", "Animals4", "Animals5", "Animals6", "Animals7", "FishCage", "NormalCAge", "SelectBtn", "UnlockBtn"));
		if (key != null) {
			Assert.Contains ("refused: SelectBtn is not shown", Play.Do ("click " + browser + " SelectAnimal"));
			Assert.False (Play.On ("Human"));
			PlayerPrefs.SetInt (key, value);
			// A short wait lets the browser read the new key and swap the unlock button for
			// select.
			Play.Do ("wait 0.1");
			Assert.Equal (new[] { "SelectBtn" }, Play.Shown ("SelectBtn", "UnlockBtn"));
		}
	}

	[Theory]
	[InlineData ("ChoosePets")]
	[InlineData ("ChosepetsControl")]
	public void PetCounterWrapsFrom8To1AndStaysAt1GoingBack (string browser) {
		Play.Start ();
		Play.Level (browser == "ChoosePets" ? 1 : 6);
		// Previus on pet 1 keeps the counter at 1, which shows slot 3.
		Play.Do ("click " + browser + " Previus", "wait 0.1");
		Assert.True (Play.On ("Animals3"));
		// From 1, eight Nexts go 2 to 8 and then wrap to 1, so slot 3 is shown again.
		for (int i = 1; i <= 8; i++)
			Play.Do ("click " + browser + " Next");
		Play.Do ("wait 0.1");
		Assert.True (Play.On ("Animals3"));
		Assert.False (Play.On ("Animals1"));
	}

	[Fact]
	public void HumanAtTheBikeMountsItWithThePet () {
		Play.Start ();
		Play.Level (1);
		// Entering BikeOn stops the agent, plays Carry and starts a three-second loading panel.
		Play.Do ("click ChoosePets SelectAnimal", "enter BikeOn Human");
		Assert.True (Play.On ("LoadingPanel"));
		Assert.Equal ("Carry", Play.Clip ("Human"));
		Assert.False (Play.Obj ("Human").GetComponent<AgentTraffic> ().enabled);
		Assert.True (Play.Obj ("PoliceBike").GetComponent<Rigidbody> ().isKinematic);
		Play.Do ("wait 2.9");
		// At 2.9 seconds the panel is still up, and by 3.1 seconds the bike is live and its timer
		// running.
		Assert.True (Play.On ("LoadingPanel"));
		Play.Do ("wait 0.2");
		Assert.False (Play.Obj ("CrossBike").GetComponent<Rigidbody> ().isKinematic);
		Assert.True (BikeOn.timerON);
		// Pet 1 rides in the normal cage in slot 3, and the walking human, its camera and controls
		// are hidden.
		Assert.Equal (new[] { "CrossBike", "CrossBikeNormalCage", "CrossBikeAnimals3", "MainCam", "BikeControls", "Timer", "Minimap", "Destination" },
			Play.Shown ("LoadingPanel", "CrossBike", "PoliceBike", "CrossBikeNormalCage", "CrossBikeFishCage", "CrossBikeAnimals3", "DumyCross",
				"Human", "HumanCam", "HumanCanvas", "MainCam", "BikeControls", "Timer", "Minimap", "Destination"));
		Play.Do ("wait 1");
		Assert.InRange (Timerr.timer, 48.9f, 49.1f);
	}

	/// <summary>
	/// Indexed by pet counter 1 to 8, giving the animal slot shown; index 0 is unused.
	/// </summary>
	static readonly int[] SlotOfPet = { -1, 3, 6, 2, 7, 4, 5, 0, 1 };

	public static IEnumerable<object[]> BikesAndPets {
		get {
			// Two bikes, two levels and eight pets make 32 cases.
			return from bike in new[] { "CrossBike", "PoliceBike" }
				from level in new[] { 1, 6 }
				from pet in Enumerable.Range (1, 8)
				select new object[] { bike, level, pet };
		}
	}

	[Theory]
	[MemberData (nameof (BikesAndPets))]
	public void PetRidesInItsSlotAndCageOnEitherBike (string bike, int level, int pet) {
		Play.Start ();
		PlayerPrefs.SetInt ("car2", 2);
		// These keys unlock every locked pet in the pet table above, so each pet can be selected.
		foreach (int key in new[] { 2, 3, 5, 6, 7, 8 })
			PlayerPrefs.SetInt ("level" + key + "unlock", key);
		Play.Level (level, bike == "PoliceBike" ? 2 : 1);
		Play.Mount (pet);
		string[] slots = Enumerable.Range (0, 8).Select (i => bike + "Animals" + i).ToArray ();
		Assert.Equal (new[] { bike + (pet >= 7 ? "FishCage" : "NormalCage"), bike + "Animals" + SlotOfPet [pet] },
			Play.Shown ([bike + "NormalCage", bike + "FishCage", .. slots]));
	}

	[Fact]
	public void ShopPetOverridesThePetOfAnEarlierLevel () {
		Play.Start ();
		Play.Level (1);
		Play.Do ("click ChoosePets SelectAnimal", "click HumanCanvas Mainmenu");
		Play.Level (6);
		Play.Mount (2);
		// The level 1 browser's counter stays at 1, yet the bike carries the shop's pet 2 in slot
		// 6.
		Assert.Equal (1, ChoosePets.counter);
		Assert.Equal (new[] { "CrossBikeAnimals6" }, Play.Shown ("CrossBikeAnimals3", "CrossBikeAnimals6"));
	}

	[Fact]
	public void BikeAtTheDropOffHandsOverToTheWalkingHuman () {
		Play.Start ();
		Play.Level (1);
		Play.Mount ();
		Play.Do ("enter PhaliDEsti CrossBike");
		// The drop-off stops the bike timer; it is still unchanged after the 2.1-second handover.
		Assert.False (BikeOn.timerON);
		Assert.True (Play.Obj ("CrossBike").GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (new[] { "LoadingPanel", "BikeControls" }, Play.Shown ("LoadingPanel", "CrossBike", "PoliceBike", "BikeControls"));
		float timer = Timerr.timer;
		Play.Do ("wait 2.1");
		Assert.Equal (timer, Timerr.timer);
		Assert.True (Play.Obj ("Human").GetComponent<AgentTraffic> ().enabled);
		Assert.Equal ("KeepAndWalk", Play.Clip ("Human"));
		// The human is placed near MovetoPosition and then walks to RouteToGoal2 within 6 seconds.
		Assert.InRange (Vector3.Distance (Play.At ("Human"), Play.At ("MovetoPosition")), 0, 0.5f);
		Assert.Equal (new[] { "Human", "FinalDesti", "HumanCam" },
			Play.Shown ("LoadingPanel", "Human", "HumanCanvas", "FinalDesti", "BikeControls", "MainCam", "HumanCam", "PhaliDEsti"));
		Play.Do ("wait 6");
		Assert.InRange (Vector3.Distance (Play.At ("Human"), Play.At ("RouteToGoal2")), 0, 0.1f);
	}

	[Fact]
	public void ShopBikeAtTheDropOffHandsOverToTheSecondWalker () {
		Play.Start ();
		Play.Level (6);
		Play.Mount ();
		Play.DropOff ();
		// In the shop levels the second route agent walks the human instead of the first.
		Assert.True (Play.Obj ("Human").GetComponent<AgentTrafic2> ().enabled);
		Assert.False (Play.Obj ("Human").GetComponent<AgentTraffic> ().enabled);
		Assert.Equal ("KeepAndWalk", Play.Clip ("Human"));
		Assert.Equal (new[] { "Human", "FinalDesti", "HumanCam" },
			Play.Shown ("LoadingPanel", "CrossBike", "Human", "FinalDesti", "BikeControls", "MainCam", "HumanCam", "Phalidestiiii"));
		Play.Do ("wait 6");
		Assert.InRange (Vector3.Distance (Play.At ("Human"), Play.At ("RouteToGoal2")), 0, 0.1f);
	}

	[Fact]
	public void DeliveryAwardsPointsUnlocksTheNextLevelAndCheersTheGirl () {
		Play.Start ();
		PlayerPrefs.SetFloat ("score", 40);
		Play.Level (1);
		Play.Mount ();
		Play.DropOff ();
		string output = Play.Do ("wait 6", "enter HapyyGirl Human", "enter FinalDesti Human");
		Assert.Equal ("Excited", Play.Clip ("Girl"));
		Assert.Contains ("ConsoliAds: interstitial 3", output);
		// A delivery adds 100 points, taking 40 to 140, and unlocks level 2.
		Assert.Equal (140, PlayerPrefs.GetFloat ("score"));
		Assert.Equal (2, PlayerPrefs.GetInt ("level2unlock"));
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		Assert.Equal (new[] { "HumanCanvas", "Completed" }, Play.Shown ("HumanCanvas", "Completed"));
		Play.Do ("wait 0.1");
		// The score text shows the new total only after a short refresh wait.
		Assert.Equal ("140", Play.Text ("Scoring"));
	}

	[Theory]
	[InlineData (2, "level3unlock=3")]
	[InlineData (3, "level4unlock=4")]
	[InlineData (4, "level5unlock=5")]
	[InlineData (5, "level6unlock=6")]
	[InlineData (6, "level7unlock=7")]
	[InlineData (7, "level8unlock=8")]
	[InlineData (8, "level9unlock=9")]
	[InlineData (9, null)]
	[InlineData (10, null)]
	public void DeliveryUnlocksTheLevelAfterItsOwn (int level, string key) {
		Play.Start ();
		Play.Level (level);
		Play.Mount ();
		Play.DropOff ();
		Play.Do ("enter FinalDesti Human");
		// The score starts at zero, so a single delivery leaves exactly 100.
		Assert.Equal (100, PlayerPrefs.GetFloat ("score"));
		// The prefs file holds only the unlock key of the following level, and none for levels 9
		// and 10.
		Assert.Equal (key == null ? new string[0] : new[] { key }, File.ReadLines (Engine.PrefsFile).Where (l => l.Contains ("unlock")));
	}
}
