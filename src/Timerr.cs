/*
 * Counts the shared static timer down while BikeOn.timerON or Genral2.timerON is set, and shows it
 * rounded, so 34.6 displays as 35. Once it drops below zero, it shows game over, pauses audio and
 * freezes time.
 */
using UnityEngine;
using UnityEngine.UI;
public class Timerr : MonoBehaviour {
	public static float timer;
	public Text Text;
public Text Text2;
	public GameObject gameoverpanel;
	public GameObject Unlockbtn;




	// Use this for initialization
	void Start () {

	
	}
	void Update () {
		Text.text = timer.ToString("0");
		if (BikeOn.timerON || Genral2.timerON) {
			

			if (timer >= 0) {
				timer -= Time.deltaTime;

			}
			if (timer < 0) {
				gameoverpanel.SetActive (true);
				AudioListener.pause = true;
				Text.enabled = false;
				Text2.enabled = false;
				ResetTimer ();

			}
		}
	}

	void ResetTimer()
	{
		ConsoliAds.Instance.ShowInterstitial (3);
		BikeOn.timerON = false;
			Genral2.timerON = false;

		// The count key goes from unset or 0 to 1, from 1 to 2, and from 2 to 0, so Unlockbtn
		// appears on the second game over and every third one after that.
		if (PlayerPrefs.GetInt ("count") == 1) {
			Unlockbtn.SetActive (true);
			PlayerPrefs.SetInt ("count", 2);
		} else if (PlayerPrefs.GetInt ("count") == 2) {
			PlayerPrefs.SetInt ("count", 0);
		} else {
			PlayerPrefs.SetInt ("count", 1);
		}
		timer = 0;
		Time.timeScale = 0;

	}
}
