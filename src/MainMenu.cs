/*
 * Drives the main menu. Update rereads and shows the saved score each frame, and it uses the
 * static counter to show one of two bikes; the second needs the saved car2 flag before Play
 * appears, and Unlock spends 500 score to set that flag. Each Level button sets one static flag
 * and starts Loading, which requests an interstitial, waits, and loads the scene whose index
 * matches the flag. ChoosePets later reads those flags to set its timer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class MainMenu : MonoBehaviour {
	public GameObject Startpanel;
	public GameObject ButtonSoundd;
	public GameObject ChooseBikePanel,CrossBike,PoliceBike,Loadingpanel;
	public GameObject SelectLevel;
	/// <summary>
	/// Only 1 and 2 pick a bike; Update turns 0 into 2 and 3 into 1, so Next and previous wrap in
	/// both directions.
	/// </summary>
	public static int counter;
	/// <summary>
	/// Level flags are static and are cleared when the menu starts. They survive scene loads and
	/// also drive the timer length in ChoosePets.
	/// </summary>
	public static bool one,two,three,four,five,six,seven,eight,nine,ten;
	public Text scoretxt;
	float score;
	public GameObject Playbtn;
	public GameObject unlockbtn,panchsoo;
	void Start () {
		score = PlayerPrefs.GetFloat ("score");
		counter = 1;
		// Every flag is cleared on each menu visit, so only flags set during this visit reach
		// Loading.
		one = two = three = four = five = six = seven = eight = nine = ten = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		score = PlayerPrefs.GetFloat ("score");
		// The cast truncates, so 149.9 shows as 149.
		scoretxt.text = "" + (int)score;
		if (counter == 0) {
			counter = 2;
		}
		if (counter == 1) {
			CrossBike.SetActive (true);
			PoliceBike.SetActive (false);
			unlockbtn.SetActive (false);
			Playbtn.SetActive (true);
			panchsoo.SetActive (false);

		}
		if (counter == 2) {
			PoliceBike.SetActive (true);
			CrossBike.SetActive (false);
			// Unlock writes car2 = 2. Any other stored value, including the unset default 0, keeps
			// Play hidden and the unlock controls shown.
			if (PlayerPrefs.GetInt ("car2") == 2) {
				Playbtn.SetActive (true);
				unlockbtn.SetActive (false);
				panchsoo.SetActive (false);
			} else {
				Playbtn.SetActive (false);
				unlockbtn.SetActive (true);
				panchsoo.SetActive (true);
			}

		}
		if (counter == 3) {
			counter = 1;
		}
	
	}
	public void BtnSound()
	{
		ButtonSoundd.SetActive (true);


	}
	public void Playy()
	{
		ButtonSoundd.SetActive (false);
		Startpanel.SetActive (false);
		ChooseBikePanel.SetActive (true);
	}
public void RAte()
	{
		ButtonSoundd.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zenverio.citybikeanimaltransport");
	}
	public void More()
	{
		ButtonSoundd.SetActive (false);
Application.OpenURL ("https://play.google.com/store/apps/developer?id=Best%20Driving%20Simulator%20Games&hl=en");
	}
public void BackTostartPanel()
	{
		ButtonSoundd.SetActive (false);
		Startpanel.SetActive (true);
		ChooseBikePanel.SetActive (false);
	}
	public void Next()
	{
		ButtonSoundd.SetActive (false);
		counter++;
	}
	public void previous()
	{
		ButtonSoundd.SetActive (false);
		counter--;
	}
	public void StartGame()
	{
		ButtonSoundd.SetActive (false);
		ChooseBikePanel.SetActive (false);
		SelectLevel.SetActive (true);
	}

	/// <summary>
	/// Waits 2 seconds of scaled time after requesting an interstitial, then loads the level whose
	/// flag is set.
	/// </summary>
	IEnumerator Loading()
	{
		ConsoliAds.Instance.ShowInterstitial (1);
		SelectLevel.SetActive (false);
		yield return new WaitForSeconds (2);
		// The checks run in order with no early exit. The scene index equals the level number; for
		// example, Level4 sets four and loads scene 4.
		if (one) {
			Application.LoadLevel (1);
		}
		if (two) {
			Application.LoadLevel (2);
		}
		if (three) {
			Application.LoadLevel (3);
		}
		if (four) {
			Application.LoadLevel (4);
		}
		if (five) {
			Application.LoadLevel (5);
		}
		if (six) {
			Application.LoadLevel (6);
		}
		if (seven) {
			Application.LoadLevel (7);
		}
		if (eight) {
			Application.LoadLevel (8);
		}
		if (nine) {
			Application.LoadLevel (9);
		}
		if (ten) {
			Application.LoadLevel (10);
		}
	}

	public void Level1()
	{
		one = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}
	public void Level2()
	{	two = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}
	public void Level3()
	{
		three = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}
	public void Level4()
	{
		four = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}
	public void Level5()
	{
		five = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}
	public void Level6()
	{
		six = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}
	public void Level7()
	{
		seven = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}
	public void Level8()
	{
		eight = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}
	public void Level9()
	{
		nine = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}
	public void Level10()
	{
		ten = true;
		Loadingpanel.SetActive (true);
		StartCoroutine (Loading ());
	}

	public void Unlock()
	{ButtonSoundd.SetActive (false);
		// Only the second bike can be bought, so a score of 620 becomes 120. Below 500, or on the
		// first bike, nothing changes.
		if (score >= 500f) {
			if (counter == 2) {
				score = score - 500;
				PlayerPrefs.SetInt ("car2", 2);
				PlayerPrefs.SetFloat ("score", score);
			}


		}
	}
}
