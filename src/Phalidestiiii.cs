/*
 * Switches the player from bike to foot at the final destination trigger. It clears both timer
 * flags and freezes and hides both bikes behind a loading panel. After two seconds it places the
 * human at MovetoPosition, walking under AgentTrafic2 instead of AgentTraffic, shows FinalDesti,
 * and switches to the human camera.
 */
using UnityEngine;
using System.Collections;

public class Phalidestiiii : MonoBehaviour {

	public GameObject Human;
	public GameObject GUI;
	public GameObject BikeControls;
	public GameObject Maincam;
	public GameObject Humancam;
	public GameObject PoliceBike;
	public GameObject CrossBike;
	public GameObject DumyNormalBike;
	public GameObject DumyCrossBike;
	public GameObject FinalDesti;
	public GameObject MovetoPosition;
	public GameObject LoadingPanel;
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
			BikeOn.timerON = false;
			Genral2.timerON  =false;
			CrossBike.GetComponent<Rigidbody>().isKinematic = true;
			PoliceBike.GetComponent<Rigidbody>().isKinematic = true;
			CrossBike.SetActive(false);
			PoliceBike.SetActive(false);
			LoadingPanel.SetActive(true);
			StartCoroutine(AfterTrigger());

		}
	}
	IEnumerator AfterTrigger()
	{
		// WaitForSeconds counts scaled time, so the delay only completes while Time.timeScale is
		// above zero.
		yield return new WaitForSeconds(2.0f);
		LoadingPanel.SetActive(false);
		CrossBike.GetComponent<Rigidbody>().isKinematic = false;
		PoliceBike.GetComponent<Rigidbody>().isKinematic = false;
		Human.SetActive(true);
		Human.transform.position = MovetoPosition.transform.position;
		Human.GetComponent<Animation>().Play("KeepAndWalk");
		Human.GetComponent<AgentTrafic2>().enabled = true;
		Human.GetComponent<AgentTraffic>().enabled = false;
		FinalDesti.SetActive(true);

		BikeControls.SetActive(false);
		Maincam.SetActive(false);
		Humancam.SetActive(true);

		// Deactivating itself keeps the trigger from firing again.
		gameObject.SetActive(false);
	}
}
