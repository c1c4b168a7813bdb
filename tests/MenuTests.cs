/*
 * Drives the main menu through the console player: moving between its panels, choosing and buying
 * the second bike, refusing clicks on hidden buttons, and loading a level after a delay. Each test
 * resets the game with Play.Start and checks which of the menu's named objects are active, the
 * points text, PlayerPrefs, and the log that Play.Do returns.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {
	/// <summary>
	/// These are the objects whose active state shows which panel and bike are up and whether the
	/// bike can be played or must be bought.
	/// </summary>
	static readonly string[] BikePanel = { "Startpanel", "ChooseBikePanel", "SelectLevel", "CrossBike", "PoliceBike", "Playbtn", "unlockbtn", "panchsoo" };

	[Fact]
	public void MenuMovesBetweenItsPanelsAndShowsThePoints () {
		Play.Start ();
		PlayerPrefs.SetFloat ("score", 250);
		Play.Do ("click MainMenu BtnSound");
		Assert.True (Play.On ("ButtonSoundd"));
		Play.Do ("click MainMenu Playy");
		Assert.Equal (new[] { "ChooseBikePanel", "CrossBike", "Playbtn" }, Play.Shown (BikePanel));
		// Playy hides the sound panel that BtnSound opened.
		Assert.False (Play.On ("ButtonSoundd"));
		Assert.Equal ("250", Play.Text ("scoretxt"));
		Play.Do ("click MainMenu Next");
		// Bike 2 is locked at first, so unlock and its price show in place of the play button.
		Assert.Equal (new[] { "ChooseBikePanel", "PoliceBike", "unlockbtn", "panchsoo" }, Play.Shown (BikePanel));
		Play.Do ("click MainMenu previous", "click MainMenu BackTostartPanel");
		Assert.Equal (new[] { "Startpanel", "CrossBike", "Playbtn" }, Play.Shown (BikePanel));
		Play.Do ("click MainMenu Playy", "click MainMenu StartGame");
		Assert.Equal (new[] { "SelectLevel", "CrossBike", "Playbtn" }, Play.Shown (BikePanel));
	}

	[Fact]
	public void BikeCounterWrapsBothWaysAndBike2PlaysOnceBought () {
		Play.Start ("click MainMenu Playy", "click MainMenu Next", "click MainMenu Next", "wait 0.1");
		// With two bikes, two Nexts go 1, 2 and back to 1.
		Assert.Equal (1, MainMenu.counter);
		Assert.True (Play.On ("CrossBike"));
		Play.Do ("click MainMenu previous");
		// Going back from 1 wraps around to 2.
		Assert.Equal (2, MainMenu.counter);
		Assert.Equal (new[] { "ChooseBikePanel", "PoliceBike", "unlockbtn", "panchsoo" }, Play.Shown (BikePanel));
		// Setting car2 to 2 marks bike 2 as bought, and after a refresh the play button replaces
		// unlock.
		PlayerPrefs.SetInt ("car2", 2);
		Play.Do ("wait 0.1");
		Assert.Equal (new[] { "ChooseBikePanel", "PoliceBike", "Playbtn" }, Play.Shown (BikePanel));
	}

	[Fact]
	public void Bike2IsBoughtFor500Points () {
		Play.Start ();
		PlayerPrefs.SetFloat ("score", 600);
		Play.Do ("click MainMenu Playy", "click MainMenu Next", "click MainMenu Unlock");
		// Buying costs 500, so 600 points leave 100.
		Assert.Equal (100, PlayerPrefs.GetFloat ("score"));
		Assert.Equal (2, PlayerPrefs.GetInt ("car2"));
		Play.Do ("wait 0.1");
		Assert.Equal ("100", Play.Text ("scoretxt"));
		Assert.Equal (new[] { "ChooseBikePanel", "PoliceBike", "Playbtn" }, Play.Shown (BikePanel));
	}

	[Fact]
	public void UnlockIsRefusedBelow500Points () {
		Play.Start ();
		PlayerPrefs.SetFloat ("score", 499);
		Play.Do ("click MainMenu Playy", "click MainMenu Next", "click MainMenu Unlock");
		Assert.Equal (499, PlayerPrefs.GetFloat ("score"));
		Assert.Equal (0, PlayerPrefs.GetInt ("car2"));
	}

	[Fact]
	public void ButtonsOfHiddenPanelsAreRefusedSoBike2WaitsToBeBought () {
		Play.Start ();
		PlayerPrefs.SetFloat ("score", 600);
		// Each clicked button must be shown: Level6 and the first Next are refused before Playy,
		// Unlock while bike 1 is up, StartGame while bike 2 is unbought, then Level2.
		string output = Play.Do ("click MainMenu Level6", "click MainMenu Next", "click MainMenu Playy", "click MainMenu Unlock",
			"click MainMenu Next", "click MainMenu StartGame", "click MainMenu Level2", "wait 2.1");
		Assert.Equal (new[] { "SelectLevel", "ChooseBikePanel", "unlockbtn", "Playbtn", "SelectLevel" },
			output.Split ('\n').Where (l => l.StartsWith ("refused: ")).Select (l => l.Split (' ') [1]));
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (600, PlayerPrefs.GetFloat ("score"));
	}

	[Fact]
	public void LevelButtonShowsLoadingAndAnAdThenLoadsTheLevelAfter2Seconds () {
		string output = Play.Start ("click MainMenu Playy", "click MainMenu StartGame", "click MainMenu Level3");
		// A level button logs ad call 1 and swaps the level select for the loading panel.
		Assert.Contains ("ConsoliAds: interstitial 1", output);
		Assert.True (Play.On ("LoadingPanel"));
		Assert.False (Play.On ("SelectLevel"));
		Play.Do ("wait 1.9");
		// At 1.9 seconds scene 0 is still loaded, and at 2.1 seconds level 3 is.
		Assert.Equal (0, Application.loadedLevel);
		Play.Do ("wait 0.2");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void ALowerLevelChosenAfterAHigherOneLoadsWithItsOwnTime () {
		Play.Start ();
		Play.Load (4);
		Play.Do ("click Genral Mainmenu");
		Play.Load (2);
		Assert.Equal (2, Application.loadedLevel);
		// Level 2 gets 45 seconds, the same as in the level table, even after level 4 was played
		// first.
		Assert.Equal (45, Timerr.timer);
	}

	[Fact]
	public void RateAndMoreOpenTheStorePages () {
		string output = Play.Start ("click MainMenu RAte", "click MainMenu More");
		// Both buttons log an OpenURL line for a store page.
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", output);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=", output);
	}
}
