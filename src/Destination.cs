/*
 * When an object tagged Human enters this trigger, the level ends. An interstitial is requested,
 * both timerON flags are cleared, time and audio freeze, and the completion panel shows. Then 100
 * is added to the score read at Start, and the next level's unlock key is saved.
 */
using UnityEngine;

public class Destination : MonoBehaviour {
	public GameObject Completed;
	public GameObject HumanCanvass;

	float score;

	void Start () {
		score = PlayerPrefs.GetFloat ("score");
	}

	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Human")

		{
			ConsoliAds.Instance.ShowInterstitial(3);
			HumanCanvass.SetActive (true);
			BikeOn.timerON = false;
				Genral2.timerON = false;
			Time.timeScale = 0;
			AudioListener.pause = true;
			Completed.SetActive (true);
			score = score + 100;
			PlayerPrefs.SetFloat ("score", score);
			// Scene index n stores level(n+1)unlock as n+1; for example, scene 4 saves
			// level5unlock = 5, the value ChoosePets compares against.
			if (Application.loadedLevel == 1) {
				PlayerPrefs.SetInt ("level2unlock", 2);

			
			}
			if (Application.loadedLevel == 2) {
				PlayerPrefs.SetInt ("level3unlock", 3);

			}
			if (Application.loadedLevel == 3) {
				PlayerPrefs.SetInt ("level4unlock", 4);

			}
			if (Application.loadedLevel == 4) {
				PlayerPrefs.SetInt ("level5unlock", 5);

			}
			if (Application.loadedLevel == 5) {
				PlayerPrefs.SetInt ("level6unlock", 6);

			}
			if (Application.loadedLevel == 6) {
				PlayerPrefs.SetInt ("level7unlock", 7);

			}
			if (Application.loadedLevel == 7) {
				PlayerPrefs.SetInt ("level8unlock", 8);

			}
			if (Application.loadedLevel == 8) {
				PlayerPrefs.SetInt ("level9unlock", 9);
			}

		}
	}
}
