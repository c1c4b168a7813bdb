/*
 * Drives a scene's HUD and pause menu. `Start` shows one of two dummy objects based on
 * `MainMenu.counter`, and `Update` copies the stored "score" into the Text each frame. The pause,
 * resume, restart, menu and next handlers restore time scale and audio before any scene load,
 * because both are static and survive the load.
 */
using UnityEngine;
using UnityEngine.UI;

public class Genral : MonoBehaviour 
{
	public GameObject  CrossBike,PoliceBike,DumyNormal,DumyCross,BtnAudio, pausepanel;
	float score;
	public Text Scoring;

	
	
	// Use this for initialization
	void Start () 
	{
		score = PlayerPrefs.GetFloat("score");
		// Counter 1 shows the cross dummy and 2 shows the normal one; any other value leaves both
		// as placed in the scene.
		if (MainMenu.counter == 1) {
						DumyNormal.SetActive (false);
						DumyCross.SetActive (true);
				}
		
		if (MainMenu.counter == 2) {
			DumyNormal.SetActive (true);
			
				DumyCross.SetActive (false);
				}
	}




	// Update is called once per frame
	void Update () 
	{

		// Reads `PlayerPrefs` each frame rather than the `score` field, so writes made elsewhere
		// during play appear at once.
		Scoring.text =  PlayerPrefs.GetFloat("score").ToString ();

		
		
	}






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
		Application.LoadLevel(Application.loadedLevel+1);
	}
}
