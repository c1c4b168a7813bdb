/*
 * When a Player-tagged object enters this trigger, both timerON flags clear, both bikes become
 * kinematic and hidden, and a loading panel shows. After two seconds of scaled time, AfterTrigger
 * restores the bikes' physics, places the walking human at MovetoPosition, and enables its
 * AgentTraffic. It then activates FinalDesti and swaps the bike camera and controls for the human
 * camera.
 */
using UnityEngine;
using System.Collections;

public class PhaliDEsti : MonoBehaviour {
	public GameObject Human;
	public GameObject BikeControls;
	public GameObject Maincam;
	public GameObject Humancam;
	public GameObject PoliceBike,CrossBike;
	public GameObject DumyNormalBike;
	public GameObject DumyCrossBike;
	public GameObject HumanCanvas;
	public GameObject FinalDesti;
	public GameObject MovetoPosition;
	public GameObject LoadingPanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "Player") {
			BikeOn.timerON = false;
				Genral2.timerON = false;
			CrossBike.GetComponent<Rigidbody> ().isKinematic = true;
			PoliceBike.GetComponent<Rigidbody> ().isKinematic = true;
			CrossBike.SetActive (false);
			PoliceBike.SetActive (false);
			LoadingPanel.SetActive (true);
			StartCoroutine (AfterTrigger());

		}
	}
	IEnumerator AfterTrigger()
	{
		yield return new WaitForSeconds (2);
		LoadingPanel.SetActive (false);
		CrossBike.GetComponent<Rigidbody> ().isKinematic = false;
		PoliceBike.GetComponent<Rigidbody> ().isKinematic = false;
		Human.SetActive (true);
		HumanCanvas.SetActive (false);
		Human.transform.position = MovetoPosition.transform.position;
		Human.GetComponent<Animation> ().Play ("KeepAndWalk");
		Human.GetComponent<AgentTraffic> ().enabled = true;
		FinalDesti.SetActive (true);
		BikeControls.SetActive (false);
		Maincam.SetActive (false);
		Humancam.SetActive (true);
		// This runs last, so the trigger cannot fire again and the coroutine has no steps left to
		// lose.
		this.gameObject.SetActive (false);
	}
}
