/*
 * Pause, resume, restart and main-menu handlers for the human stage, each setting timeScale and
 * the audio pause together.
 */
using UnityEngine;

public class HumanGenral : MonoBehaviour {

	public GameObject BtnAudio;
	public GameObject pausepanel;

	public void Pausee()
	{
		BtnAudio.SetActive (false);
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
		// Time.timeScale is global, so it is restored before reloading the scene.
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
}
