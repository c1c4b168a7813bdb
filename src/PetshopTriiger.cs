/*
 * Ends the bike ride when the player enters this trigger. Both bikes are frozen behind a loading
 * panel for two seconds. Then the bikes return to their start points, and the view switches from
 * the bike camera and controls to the pet picker with a dummy of the chosen bike type. The object
 * then deactivates itself, so the trigger fires once.
 */
using UnityEngine;
using System.Collections;

public class PetshopTriiger : MonoBehaviour {

	public GameObject Loadingpanel;
	public GameObject Bikecam;
	public GameObject ChoosePetsCam;
	public GameObject ChoosepetsControl;
	public GameObject BikeControl;
	public GameObject DumyCros;
	public GameObject DummyNormal;
	public GameObject crossBikeStartPoition;
	public GameObject Policbikestartposition;
	public GameObject crossBike;
	public GameObject PoliceBike;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			AudioListener.pause = true;
			Loadingpanel.SetActive(true);
			crossBike.GetComponent<Rigidbody>().isKinematic = true;
			PoliceBike.GetComponent<Rigidbody>().isKinematic = true;
			// Resets the shared countdown to 30 and clears Genral2.timerON before the wait starts.
			Timerr.timer = 30;
			Genral2.timerON = false;
			StartCoroutine("AfterTrigger");
		}
	}
	IEnumerator AfterTrigger()
	{
		 yield return new WaitForSeconds(2.0f);
		AudioListener.pause = false;
		// Positions are reset while both bodies are still kinematic, and physics is turned back on
		// only afterwards.
		crossBike.transform.position = crossBikeStartPoition.transform.position;
		PoliceBike.transform.position = Policbikestartposition.transform.position;
		crossBike.GetComponent<Rigidbody>().isKinematic = false;
		PoliceBike.GetComponent<Rigidbody>().isKinematic = false;
		Loadingpanel.SetActive(false);
		Bikecam.SetActive(false);
		ChoosePetsCam.SetActive(true);
		ChoosepetsControl.SetActive(true);
		BikeControl.SetActive(false);
		if (MainMenu.counter == 1) {
			crossBike.SetActive(false);
			PoliceBike.SetActive(false);
			DumyCros.SetActive(true);
			DummyNormal.SetActive(false);
		}
		if (MainMenu.counter == 2) {
			crossBike.SetActive(false);
			PoliceBike.SetActive(false);
			DummyNormal.SetActive(true);
			DumyCros.SetActive(false);
		}
		gameObject.SetActive(false);
		StopCoroutine("AfterTrigger");
	}
}
