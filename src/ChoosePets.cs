/*
 * Runs a selection screen for one of eight animals. An intro camera plays for 26 seconds, or until
 * Skip, and then time freezes behind an instruction panel until Okbtn resumes it. Next and Previus
 * step the static counter, and Update eases the selection camera toward that animal's spot each
 * frame, shows its cage and only that animal, and chooses Select or Unlock from a saved unlock
 * key. SelectAnimal hands over to the human camera and canvas. The countdown length comes from
 * level flags set in MainMenu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ChoosePets : MonoBehaviour {
	public GameObject BtnAudio;
	public GameObject SkipButton;
	public GameObject Human;
	public GameObject ChoosePetcam;
	public GameObject ChosepetsControl;
	public GameObject HumanCanvas;
	public GameObject MovieCam;
	/// <summary>
	/// Static, so it is shared by every instance and kept across scene loads. Update maps values 1
	/// to 8 to an animal and turns 9 and 0 into 1.
	/// </summary>
	public static int counter;
	public GameObject NormalCAge;
	public GameObject FishCage;
	public GameObject SelectBtn,UnlockBtn;

	public GameObject Instructionpanel;
	public GameObject HumanCam;
	/// <summary>
	/// Update indexes entries 0 to 7, so the array needs at least eight elements, and each counter
	/// value turns on exactly one of them.
	/// </summary>
	public GameObject[] Animals;

	void Start () {


		// Each flag sets a countdown in seconds, and if several were set the later check wins.
		// With none of these five set, the static timer keeps whatever value it already held.
		if (MainMenu.one) {
			Timerr.timer = 50;
		}
		if (MainMenu.two) {
			Timerr.timer = 45;
		}
		if (MainMenu.three) {
			Timerr.timer = 35;
		}
		if (MainMenu.four) {
			Timerr.timer = 35;
		}
		if (MainMenu.five) {
			Timerr.timer = 35;
		}

		// Starts in the intro view with only MovieCam on; the human, its canvas and the selection
		// controls stay off until later steps enable them.
		Human.SetActive(false);
		MovieCam.SetActive(true);
		HumanCam.SetActive(false);
		ChoosePetcam.SetActive(false);
		HumanCanvas.SetActive(false);
		ChosepetsControl.SetActive(false);



		// Started by name so Skip can stop it with StopCoroutine(string), which only finds
		// coroutines that were started by name.
		StartCoroutine ("StartGame");
	}

	public void Skip()
	{
		
		// Stopping the intro first keeps its 26-second switch from firing later and freezing time
		// again after Okbtn has resumed it.
		StopCoroutine ("StartGame");
		MovieCam.SetActive(false);
		HumanCam.SetActive(false);
		ChoosePetcam.SetActive(true);
		ChosepetsControl.SetActive(false);
		Instructionpanel.SetActive(true);
		counter = 0;
		// A time scale of 0 makes Time.deltaTime 0, so the camera Lerp in Update holds still until
		// Okbtn sets the scale back to 1.
		Time.timeScale = 0;
		SkipButton.SetActive (false);
	
}

	public void Okbtn()
	{
		// Undoes the freeze set by Skip or StartGame and shows the selection controls.
		Time.timeScale = 1;
		Instructionpanel.SetActive(false);
		ChoosePetcam.SetActive(true);
		ChosepetsControl.SetActive(true);
	}

	IEnumerator StartGame()
	{
		// This is a scaled-time wait, so the intro runs 26 in-game seconds unless Skip stops it
		// first.
		yield return new WaitForSeconds(26);
		// Time stays frozen and the pet controls stay hidden until Okbtn runs, as after Skip.
		Time.timeScale = 0;

		ChoosePetcam.SetActive(true);
		ChosepetsControl.SetActive(false);
		Instructionpanel.SetActive(true);
		SkipButton.SetActive (false);
	

		MovieCam.SetActive(false);
		HumanCam.SetActive(false);
		ChoosePetcam.SetActive(true);
		ChosepetsControl.SetActive(false);
		// Setting 0 lets the clamp in Update turn it into 1, so selection starts at the first
		// animal.
		counter = 0;
	}

	/// <summary>
	/// Each branch handles one counter value. The Lerp covers a Time.deltaTime fraction of the
	/// remaining gap each frame, about 1/60 at 60 fps, so the camera eases in while the rotation
	/// snaps at once.
	/// </summary>
	void Update () {
	

		// Counter values map to Animals indexes as 7 to 0, 8 to 1, 3 to 2, 1 to 3, 5 to 4, 6 to 5,
		// 2 to 6 and 4 to 7; only 7 and 8 use the fish cage.
		if (counter == 7) {
			ChoosePetcam.transform.localPosition = Vector3.Lerp (ChoosePetcam.transform.localPosition, new Vector3 (-75.87774f, -2.144753f, -1.375891f), Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(14.198f,-274.028f,0);
			FishCage.SetActive (true);
			NormalCAge.SetActive (false);

			Animals [0].SetActive (true);
			Animals [1].SetActive (false);
			Animals [2].SetActive (false);
			Animals [3].SetActive (false);
			Animals [4].SetActive (false);
			Animals [5].SetActive (false);
			Animals [6].SetActive (false);
			Animals [7].SetActive (false);

			// Destination saves levelNunlock as N when the scene before it is completed, so this
			// compares against that exact value. An unset key reads 0 and shows Unlock instead.
			if (PlayerPrefs.GetInt ("level7unlock") == 7) {
				SelectBtn.SetActive (true);
				UnlockBtn.SetActive (false);
			} 
			else {
				SelectBtn.SetActive (false);
				UnlockBtn.SetActive (true);
			}

		}


		if (counter == 8) {
			ChoosePetcam.transform.localPosition = Vector3.Lerp (ChoosePetcam.transform.localPosition, new Vector3 (-75.878f, -2.144341f, -3.218f), Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(14.198f,85.97201f,0);
			FishCage.SetActive (true);
			NormalCAge.SetActive (false);


			Animals [0].SetActive (false);
			Animals [1].SetActive (true);
			Animals [2].SetActive (false);
			Animals [3].SetActive (false);
			Animals [4].SetActive (false);
			Animals [5].SetActive (false);
			Animals [6].SetActive (false);
			Animals [7].SetActive (false);

			if (PlayerPrefs.GetInt ("level8unlock") == 8) {
				SelectBtn.SetActive (true);
				UnlockBtn.SetActive (false);
			} 
			else {
				SelectBtn.SetActive (false);
				UnlockBtn.SetActive (true);
			}

		}

		if (counter == 3) {
			ChoosePetcam.transform.localPosition = Vector3.Lerp (ChoosePetcam.transform.localPosition, new Vector3 (-78.481f, -1.726831f, -5.641f), Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(7.494f,-95.01801f,0);
			FishCage.SetActive (false);
			NormalCAge.SetActive (true);

			Animals [0].SetActive (false);
			Animals [1].SetActive (false);
			Animals [2].SetActive (true);
			Animals [3].SetActive (false);
			Animals [4].SetActive (false);
			Animals [5].SetActive (false);
			Animals [6].SetActive (false);
			Animals [7].SetActive (false);

			// Value 3 checks the level2unlock key, and value 4 below checks level3unlock.
			if (PlayerPrefs.GetInt ("level2unlock") == 2) {
				SelectBtn.SetActive (true);
				UnlockBtn.SetActive (false);
			} 
			else {
				SelectBtn.SetActive (false);
				UnlockBtn.SetActive (true);
			}
		}


		// Values 1 and 2 read no unlock key, so Select always shows for these two animals.
		if (counter == 1) {
			ChoosePetcam.transform.localPosition = Vector3.Lerp (ChoosePetcam.transform.localPosition, new Vector3 (-78.68f, -1.726831f, -2.744f), Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(7.494f,-95.01801f,0);
			FishCage.SetActive (false);
			UnlockBtn.SetActive (false);

			NormalCAge.SetActive (true);
			SelectBtn.SetActive (true);

			Animals [0].SetActive (false);
			Animals [1].SetActive (false);
			Animals [2].SetActive (false);
			Animals [3].SetActive (true);
			Animals [4].SetActive (false);
			Animals [5].SetActive (false);
			Animals [6].SetActive (false);
			Animals [7].SetActive (false);
		}

		if (counter == 5) {
			ChoosePetcam.transform.localPosition = Vector3.Lerp (ChoosePetcam.transform.localPosition, new Vector3 (-78.86f, -2.59f, -4.28f), Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(7.494f,-95.01801f,0);
			FishCage.SetActive (false);
			NormalCAge.SetActive (true);


			Animals [0].SetActive (false);
			Animals [1].SetActive (false);
			Animals [2].SetActive (false);
			Animals [3].SetActive (false);
			Animals [4].SetActive (true);
			Animals [5].SetActive (false);
			Animals [6].SetActive (false);
			Animals [7].SetActive (false);

			if (PlayerPrefs.GetInt ("level5unlock") == 5) {
				SelectBtn.SetActive (true);
				UnlockBtn.SetActive (false);
			} 
			else {
				SelectBtn.SetActive (false);
				UnlockBtn.SetActive (true);
			}
		}

		if (counter == 6) {
			ChoosePetcam.transform.localPosition = Vector3.Lerp (ChoosePetcam.transform.localPosition, new Vector3 (-78.81831f, -1.815885f, 1.313161f), Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(4.677f,-94.673f,0);
			FishCage.SetActive (false);
			NormalCAge.SetActive (true);


			Animals [0].SetActive (false);
			Animals [1].SetActive (false);
			Animals [2].SetActive (false);
			Animals [3].SetActive (false);
			Animals [4].SetActive (false);
			Animals [5].SetActive (true);
			Animals [6].SetActive (false);
			Animals [7].SetActive (false);

			if (PlayerPrefs.GetInt ("level6unlock") == 6) {
				SelectBtn.SetActive (true);
				UnlockBtn.SetActive (false);
			} 
			else {
				SelectBtn.SetActive (false);
				UnlockBtn.SetActive (true);
			}
		}

		if (counter == 2) {
			ChoosePetcam.transform.localPosition = Vector3.Lerp (ChoosePetcam.transform.localPosition, new Vector3 (-78.951f, -2.619f, 3.047f), Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(6.568f,-93.47f,0);
			FishCage.SetActive (false);
			NormalCAge.SetActive (true);

			SelectBtn.SetActive (true);
			UnlockBtn.SetActive (false);

			Animals [0].SetActive (false);
			Animals [1].SetActive (false);
			Animals [2].SetActive (false);
			Animals [3].SetActive (false);
			Animals [4].SetActive (false);
			Animals [5].SetActive (false);
			Animals [6].SetActive (true);
			Animals [7].SetActive (false);
		}

		if (counter == 4) {
			ChoosePetcam.transform.localPosition = Vector3.Lerp (ChoosePetcam.transform.localPosition, new Vector3 (-78.81831f, -2.75f, -0.31f), Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(4.677f,-94.673f,0);
			FishCage.SetActive (false);
			NormalCAge.SetActive (true);

			Animals [0].SetActive (false);
			Animals [1].SetActive (false);
			Animals [2].SetActive (false);
			Animals [3].SetActive (false);
			Animals [4].SetActive (false);
			Animals [5].SetActive (false);
			Animals [6].SetActive (false);
			Animals [7].SetActive (true);

			if (PlayerPrefs.GetInt ("level3unlock") == 3) {
				SelectBtn.SetActive (true);
				UnlockBtn.SetActive (false);
			} 
			else {
				SelectBtn.SetActive (false);
				UnlockBtn.SetActive (true);
			}
		}

		// These run after the branches, so the frame that holds 9 or 0 changes nothing and the
		// next frame shows animal 1. Previus from 1 therefore returns to 1 rather than wrapping to
		// 8.
		if (counter == 9) {
			counter = 1;
		}
		if (counter == 0) {
			counter = 1;
		}
	}

	/// <summary>
	/// Next, Previus and SelectAnimal switch BtnAudio off again, so each Audio call finds it
	/// inactive and reactivates it.
	/// </summary>
	public void Audio()
	{
		BtnAudio.SetActive (true);
	}
	public void Next()
	{
		counter++;
		BtnAudio.SetActive (false);
	}
	public void Previus()
	{
		counter--;
		BtnAudio.SetActive (false);
	}

	/// <summary>
	/// Counter is left unchanged here, so Update keeps the chosen animal active behind the human
	/// view.
	/// </summary>
	public void SelectAnimal()
	{
		HumanCam.SetActive (true);
		HumanCanvas.SetActive(true);
		Human.SetActive (true);
		BtnAudio.SetActive (false);
		ChoosePetcam.SetActive (false);
		ChosepetsControl.SetActive (false);
	}
}
