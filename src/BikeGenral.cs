/*
 * Pause-menu button handlers for one scene. Pausing freezes `Time.timeScale`, pauses all audio and
 * shows the panel. Every other handler restores time scale 1 and unpaused audio first, because
 * both settings are static and would otherwise carry into the scene being loaded.
 */
using UnityEngine;

public class BikeGenral : MonoBehaviour {


	public GameObject  BtnAudio,pausepanel;




	public void Pausee()
	{
		BtnAudio.SetActive(false);
		ConsoliAds.Instance.ShowInterstitial(2);
		AudioListener.pause=true;
		Time.timeScale=0;
		pausepanel.SetActive(true);

	}
	public void Resum()
	{
		BtnAudio.SetActive(false);
		AudioListener.pause=false;
		Time.timeScale=1;
		pausepanel.SetActive(false);

	}
	public void Restart()
	{
		BtnAudio.SetActive(false);
		AudioListener.pause=false;
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel);
	}

	public void Mainmenu()
	{
		ConsoliAds.Instance.ShowInterstitial(0);
		BtnAudio.SetActive(false);
		AudioListener.pause=false;
		Time.timeScale=1;
		Application.LoadLevel(0);
		
	}
	public void Next()
	{
		Time.timeScale=1;
		AudioListener.pause=false;
		// Loads the next build index, e.g. `loadedLevel` 3 loads 4.
		Application.LoadLevel(Application.loadedLevel+1);
	}

}
