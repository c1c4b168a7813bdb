using UnityEngine;

public class Rotation : MonoBehaviour {


	public Vector3 RotateAmount;
	public float forwardSpeed = 25;



	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// Rotation in degrees per second equals forwardSpeed times RotateAmount; for example, 25
		// times (0,1,0) is 25 degrees per second around Y.
		transform.Rotate (forwardSpeed * RotateAmount * Time.deltaTime);

	}
}
