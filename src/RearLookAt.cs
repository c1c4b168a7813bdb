using UnityEngine;

public class RearLookAt : MonoBehaviour {
	public Transform target;
	
	public Vector3 position;
	
	
	// Update is called once per frame
	void Update () {

		Vector3 newPosition =this.transform.localPosition- target.localPosition;
		// Facing is the local offset from target to this object, shifted by position.
		Quaternion tmpRotation = Quaternion.LookRotation(newPosition +position);
		
		this.transform.localRotation = tmpRotation;	

	}
}
