using UnityEngine;

public class RearLookAt : MonoBehaviour {
	public Transform target;
	
	public Vector3 position;
	
	
	// Update is called once per frame
	void Update () {

		Vector3 offset =this.transform.localPosition- target.localPosition;
		// Facing is the local offset from target to this object, shifted by position.
		this.transform.localRotation = Quaternion.LookRotation(offset +position);

	}
}
