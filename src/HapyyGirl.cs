using UnityEngine;

/// <summary>
/// Switches the girl's animation when the human enters the trigger.
/// </summary>
public class HapyyGirl : MonoBehaviour {
	public GameObject Girl;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "Human") {

			Girl.GetComponent<Animation> ().Play ("Excited");
			Girl.GetComponent<Animation> ().Stop ("Happy");
		}
	}
}
