/*
 * Runs the pet picker from the shared static counter. Next and Previus step the counter. Every
 * frame, Update reads it to ease the picker camera toward a fixed spot, show one cage and one
 * entry of Animals, and choose between the select and unlock buttons. Values 9 and 0 are folded
 * back to 1 at the end of Update. SelectAnimal ends picking by handing control to the walking
 * human and its camera.
 */
using UnityEngine;

public class ChoosePetsss : MonoBehaviour {
	
	public GameObject BtnAudio;
	public GameObject ChoosePetcam;
	public GameObject CharacterCAm;
	public GameObject ChosepetsControl;
	public GameObject HumanCanvas;
	/// <summary>
	/// Static, so one value is shared by every instance and persists across scene loads; only 0 to
	/// 9 are handled, and other values match no case.
	/// </summary>
	public static int counter;
	public GameObject NormalCAge;
	public GameObject FishCage;
	/// <summary>
	/// Update indexes 0 to 7 with no length check, so at least eight entries are needed; each case
	/// shows exactly one and hides the other seven.
	/// </summary>
	public GameObject[] Animals;
	public GameObject GUi;
	public GameObject SelectBtn;
	public GameObject UnlockBtn;
	public GameObject Human;
	// Use this for initialization
	void Start () {
	
	}

	
	// Update is called once per frame
	void Update () {
		// The cases are separate ifs checked in the order 7, 8, 3, 1, 5, 6, 2, 4; none of them
		// changes counter, so at most one display case matches per frame.
		if (counter == 7)
		{
			// Lerp with Time.deltaTime moves a frame-sized fraction of the remaining gap, about
			// one sixtieth at 60 frames per second, so the camera eases in and keeps approaching
			// the target; rotation is set at once.
			ChoosePetcam.transform.localPosition = Vector3.Lerp(ChoosePetcam.transform.localPosition,new Vector3(-75.87774f,   -2.144753f,   -1.375891f),Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(14.198f,   -274.028f,   0);
			// Only counters 7 and 8 use the fish cage, showing Animals[0] and Animals[1].
			FishCage.SetActive(true);
			NormalCAge.SetActive(false);
			Animals[0].SetActive(true);
			Animals[1].SetActive(false);
			Animals[2].SetActive(false);
			Animals[3].SetActive(false);
			Animals[4].SetActive(false);
			Animals[5].SetActive(false);
			Animals[6].SetActive(false);
			Animals[7].SetActive(false);

			// The key must equal one exact number, here 7; any other stored value, including the
			// default 0 for a missing key, shows the unlock button.
			if (PlayerPrefs.GetInt("level7unlock") == 7)
			{
				SelectBtn.SetActive(true);
				UnlockBtn.SetActive(false);
			}
			else
			{
				SelectBtn.SetActive(false);
				UnlockBtn.SetActive(true);
			}
			
		}
		
		
		if (counter == 8)
		{
			ChoosePetcam.transform.localPosition = Vector3.Lerp(ChoosePetcam.transform.localPosition,new Vector3(-75.878f,   -2.144341f,   -3.218f),Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(14.198f,   85.97201f,   0);

			FishCage.SetActive(true);
			NormalCAge.SetActive(false);

			Animals[0].SetActive(false);
			Animals[1].SetActive(true);
			Animals[2].SetActive(false);
			Animals[3].SetActive(false);
			Animals[4].SetActive(false);
			Animals[5].SetActive(false);
			Animals[6].SetActive(false);
			Animals[7].SetActive(false);

			if (PlayerPrefs.GetInt("level8unlock") == 8)
			{
				SelectBtn.SetActive(true);
				UnlockBtn.SetActive(false);
			}
			else
			{
				SelectBtn.SetActive(false);
				UnlockBtn.SetActive(true);
			}
		}
		
		
		
		if (counter == 3)
		{
			ChoosePetcam.transform.localPosition = Vector3.Lerp(ChoosePetcam.transform.localPosition,new Vector3(-78.481f,   -1.726831f,   -5.641f),Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(7.494f,   -95.01801f,   0);

			FishCage.SetActive(false);
			NormalCAge.SetActive(true);
			
			Animals[0].SetActive(false);
			Animals[1].SetActive(false);
			Animals[2].SetActive(true);
			Animals[3].SetActive(false);
			Animals[4].SetActive(false);
			Animals[5].SetActive(false);
			Animals[6].SetActive(false);
			Animals[7].SetActive(false);

			// Counter 3 reads level2unlock and counter 4 reads level3unlock, so a key's number
			// does not always equal its counter.
			if (PlayerPrefs.GetInt("level2unlock") == 2)
			{
				SelectBtn.SetActive(true);
				UnlockBtn.SetActive(false);
			}
			else
			{
				SelectBtn.SetActive(false);
				UnlockBtn.SetActive(true);
			}
		}
		
		
		if (counter == 1)
		{
			ChoosePetcam.transform.localPosition = Vector3.Lerp(ChoosePetcam.transform.localPosition,new Vector3(-78.68f,   -1.726831f,   -2.744f),Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(7.494f,   -95.01801f,   0);

			FishCage.SetActive(false);
			// Counter 1 has no unlock check and is always selectable, as is counter 2.
			UnlockBtn.SetActive(false);
			NormalCAge.SetActive(true);
			SelectBtn.SetActive(true);
			Animals[0].SetActive(false);
			Animals[1].SetActive(false);
			Animals[2].SetActive(false);
			Animals[3].SetActive(true);
			Animals[4].SetActive(false);
			Animals[5].SetActive(false);
			Animals[6].SetActive(false);
			Animals[7].SetActive(false);


		}
		
		
		if (counter == 5)
		{
			ChoosePetcam.transform.localPosition = Vector3.Lerp(ChoosePetcam.transform.localPosition,new Vector3(-78.86f,   -2.59f,   -4.28f),Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler (7.494f,   -95.01801f,   0);

			FishCage.SetActive(false);
			NormalCAge.SetActive(true);

			Animals[0].SetActive(false);
			Animals[1].SetActive(false);
			Animals[2].SetActive(false);
			Animals[3].SetActive(false);
			Animals[4].SetActive(true);
			Animals[5].SetActive(false);
			Animals[6].SetActive(false);
			Animals[7].SetActive(false);


			if (PlayerPrefs.GetInt("level5unlock") == 5)
			{
				SelectBtn.SetActive(true);
				UnlockBtn.SetActive(false);
			}
			else
			{
				SelectBtn.SetActive(false);
				UnlockBtn.SetActive(true);
			}
		}
		
		
		if (counter == 6)
		{
			ChoosePetcam.transform.localPosition = Vector3.Lerp(ChoosePetcam.transform.localPosition,new Vector3(-78.81831f,   -1.815885f,   1.313161f),Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(4.677f,   -94.673f,   0);

			FishCage.SetActive(false);
			NormalCAge.SetActive(true);

			Animals[0].SetActive(false);
			Animals[1].SetActive(false);
			Animals[2].SetActive(false);
			Animals[3].SetActive(false);
			Animals[4].SetActive(false);
			Animals[5].SetActive(true);
			Animals[6].SetActive(false);
			Animals[7].SetActive(false);
			

			if (PlayerPrefs.GetInt("level6unlock") == 6)
			{
				SelectBtn.SetActive(true);
				UnlockBtn.SetActive(false);
			}
			else
			{
				SelectBtn.SetActive(false);
				UnlockBtn.SetActive(true);
			}
		}
		
		
		
		if (counter == 2)
		{
			ChoosePetcam.transform.localPosition = Vector3.Lerp(ChoosePetcam.transform.localPosition,new Vector3(-78.951f,   -2.619f,   3.047f),Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(6.568f,   -93.47f,   0);
			
			FishCage.SetActive(false);
			NormalCAge.SetActive(true);
			SelectBtn.SetActive(true);
			UnlockBtn.SetActive(false);
			
			Animals[0].SetActive(false);
			Animals[1].SetActive(false);
			Animals[2].SetActive(false);
			Animals[3].SetActive(false);
			Animals[4].SetActive(false);
			Animals[5].SetActive(false);
			Animals[6].SetActive(true);
			Animals[7].SetActive(false);
			

		}
		
		
		if (counter == 4)
		{
			ChoosePetcam.transform.localPosition = Vector3.Lerp(ChoosePetcam.transform.localPosition,new Vector3(-78.81831f,   -2.75f,   -0.31f),Time.deltaTime);
			ChoosePetcam.transform.localRotation = Quaternion.Euler(4.677f,   -94.673f,   0);

			FishCage.SetActive(false);
			NormalCAge.SetActive(true);
			
			Animals[0].SetActive(false);
			Animals[1].SetActive(false);
			Animals[2].SetActive(false);
			Animals[3].SetActive(false);
			Animals[4].SetActive(false);
			Animals[5].SetActive(false);
			Animals[6].SetActive(false);
			Animals[7].SetActive(true);

			if (PlayerPrefs.GetInt("level3unlock") == 3)
			{
				SelectBtn.SetActive(true);
				UnlockBtn.SetActive(false);
			}
			else
			{
				SelectBtn.SetActive(false);
				UnlockBtn.SetActive(true);
			}
		}
		
		
		// These resets run after the display cases, so one frame shows nothing new. From 8, Next
		// gives 9, counter becomes 1, and pet 1 shows on the following frame. From 1, Previus
		// gives 0, which also becomes 1, so the picker stays on the first pet instead of wrapping
		// to 8.
		if (counter == 9)
		{
			counter = 1;
		}
		
		if (counter == 0)
		{
			counter = 1;
		}
		

	}
	
	/// <summary>
	/// Re-enables the button audio object, which Next, Previus and SelectAnimal switch off.
	/// </summary>
	public void Audio()
	{
		BtnAudio.SetActive (true);
	}
	public void Next()
	{
		// Only steps the counter; the view changes on the next Update.
		counter ++;
		BtnAudio.SetActive (false);
	}
	public void Previus()
	{
		counter --;
		BtnAudio.SetActive (false);
	}
	
	
	public void SelectAnimal()
	{
		
		Human.SetActive(true);
		Human.GetComponent<AgentTraffic>().enabled = true;
		// GameObject.Find returns only active objects, so this lookup depends on Human being
		// activated above; it searches by the name Human, not through the field.
		GameObject.Find("Human").GetComponent<Animation>().Play("KeepAndWalk");
		HumanCanvas.SetActive(true);
		BtnAudio.SetActive (false);
		ChoosePetcam.SetActive(false);
		CharacterCAm.SetActive(true);
		ChosepetsControl.SetActive(false);
		
	}
		
}
