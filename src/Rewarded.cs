using UnityEngine;
using UnityEngine.UI;

public class Rewarded : MonoBehaviour {
public GameObject Unlockbtn;
	public GameObject fail;
	// Use this for initialization
	void Start () {
		// Subscribed on every Start and removed in OnDestroy, so only the loaded instance's
		// handler runs.
		ConsoliAds.onRewardedVideoAdCompletedEvent += RewardUser;
	}
	void OnDestroy () {
		ConsoliAds.onRewardedVideoAdCompletedEvent -= RewardUser;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void RewardUser()
	{
		// LoadLevel takes effect after this frame, so the loadedLevel checks below still see the
		// current scene and unlock the next one.
		Application.LoadLevel (Application.loadedLevel+1);
		Time.timeScale = 1;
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
public void ShowwVideo()
	{
		ConsoliAds.Instance.ShowRewardedVideo (4);

	}

}
