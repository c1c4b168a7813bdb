/*
 * Runs a timed bike level. Start freezes time and audio behind an instruction panel until
 * OkayButton starts play and sets timerON. The other handlers pause, resume, reload or leave the
 * scene, setting timeScale and the audio pause together.
 */
using UnityEngine;
using UnityEngine.UI;

public class Genral2 : MonoBehaviour {
	public GameObject CrossBike;
	public GameObject PoliceBike;
	public GameObject BtnAudio;
	public GameObject pausepanel;
	public Text Scoring;
	float score;
	public GameObject instructionpanel;
	public GameObject timer;
	public GameObject Minimap;
	public static bool timerON;
	// Use this for initialization
	void Start () {

		AudioListener.pause = true;
		// Scene indices 6 to 10 set the starting value of the shared Timerr.timer; other scenes
		// keep its current value.
		if (Application.loadedLevel == 6) {
			Timerr.timer = 50;
		}
		if (Application.loadedLevel == 7) {
			Timerr.timer = 45;
		}
		if (Application.loadedLevel == 8) {
			Timerr.timer = 30;
		}
		if (Application.loadedLevel == 9) {
			Timerr.timer = 30;
		}
		if (Application.loadedLevel == 10) {
			Timerr.timer = 30;
		}
		Minimap.SetActive (true);
				instructionpanel.SetActive (true);
				Time.timeScale = 0.0f;
				timer.SetActive (true);
				score = PlayerPrefs.GetFloat ("score");
		// A MainMenu.counter of 1 shows the cross bike and 2 the police bike; any other value
		// leaves both as they are in the scene.
		if (MainMenu.counter == 1) {
			CrossBike.SetActive(true);
			PoliceBike.SetActive(false);
		}
		if (MainMenu.counter == 2) {
			PoliceBike.SetActive(true);
			CrossBike.SetActive(false);
		}

}
	public void OkayButton()
	{
		instructionpanel.SetActive (false);
		Time.timeScale = 1.0f;
		timerON = true;
		AudioListener.pause = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Reads PlayerPrefs every frame, so score changes written elsewhere show at once; the score
		// field is only read at Start.
		Scoring.text = PlayerPrefs.GetFloat ("score").ToString ();
	}
	public void Pausee()
	{
		BtnAudio.SetActive (false);
		// Shows a ConsoliAds interstitial with index 2 before freezing time; Mainmenu uses index
		// 0.
		ConsoliAds.Instance.ShowInterstitial (2);
		AudioListener.pause = true;
		Time.timeScale = 0.0f;
		pausepanel.SetActive (true);
	}
	public void Resum()
	{
		BtnAudio.SetActive (false);
		AudioListener.pause = false;
		Time.timeScale = 1.0f;
		pausepanel.SetActive (false);
	}
	public void Restart()
	{
		BtnAudio.SetActive (false);
		AudioListener.pause = false;
		Time.timeScale = 1.0f;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void Mainmenu()
	{
		ConsoliAds.Instance.ShowInterstitial (0);
		BtnAudio.SetActive (false);
		AudioListener.pause = false;		
		Time.timeScale = 1.0f;
		Application.LoadLevel(0);
	}
	public void Next()
	{
		Time.timeScale = 1.0f;
		AudioListener.pause = false;	
		// Loads the next scene by build index, so scene order in the build list matters; unlike
		// the other handlers, this one leaves BtnAudio as it is.
		Application.LoadLevel(Application.loadedLevel+1);
	}
}
