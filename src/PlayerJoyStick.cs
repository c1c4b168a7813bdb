/*
 * A touch joystick steers a `CharacterController` player. `Update` tracks the finger touching this
 * `GUITexture`, then `moveJoyStick` clamps the knob offset and picks a speed and animation, and
 * `moveHorseWithRotation` turns and moves the player. The slider works as stamina: it fills each
 * frame unless `reduce` is set, and `reduce` is set by `runactive` while running. Hiding
 * `runButton`, or `runUpactive`, cancels running.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerJoyStick : MonoBehaviour
{
	/// <summary>
	/// True while running; the slider then drains by 0.0021 per frame instead of filling.
	/// </summary>
	public bool reduce;
	public bool isJoyStickTouched = false;
	public bool isrunning = false;


	public Transform player;
	public Slider slider;
	CharacterController controller;
	Transform joyTrans;
	float distanceSpeed;
	public GameObject MainCamera, AttackButton;
	public GameObject runButton;
	bool isMovingBackWard;
	Vector3 joystickOriginalPos;
	Vector3 joyDelta;
	float speed = 1f;
	public float playerSpeed = .5f;
	/// <summary>
	/// Largest knob offset in screen fractions. It must exceed 0.04, or the forward-walk test in
	/// `moveJoyStick` can never pass.
	/// </summary>
	public float maxJoyDelta = 0.05f;
	string[] AnimationClipsIdle;
	string[] AnimationClipsWalk;
	/// <summary>
	/// Index of the joystick touch in this frame's touch list; `fingerToWatch` keeps the finger's
	/// stable id.
	/// </summary>
	int touchToWatch = -1;
	int fingerToWatch = -1;
	/// <summary>
	/// Index into the idle clips. `runIdleAnim` cycles it between 1 and 2, and every idle entry is
	/// "idle".
	/// </summary>
	int animIndex=1;



	
	public bool isWallAppear=false;


	void Start ()
	{
		slider.interactable = false;
		joyTrans = transform;
		joystickOriginalPos = transform.position;
		controller = player.gameObject.GetComponent <CharacterController> ();
		AnimationClipsIdle = new string[]{ "idle", "idle", "idle" };
		AnimationClipsWalk = new string[]{ "Walk", "Walk Back", "Runing" };
		controller = player.GetComponent<CharacterController> ();
	}


	void Update ()
	{
		// The step is per frame, so at 60 fps the slider changes by about 0.126 per second; the
		// Slider clamps the value to its range.
		if (!reduce)
			slider.value  += 0.0021f;


		if (reduce)
			slider.value  -= 0.0021f;





		// With stamina empty, draining stops, but `isrunning` stays set until `moveJoyStick` sees
		// the slider at 0.05 or below.
		if (slider.value <= 0) {
			animIndex = 1;
			reduce = false;
		}


		if (!runButton.activeSelf) 
		{
			runFalseCheck ();
		}




		// Indices shift when an earlier finger lifts, so touchToWatch is found again each frame
		// from the joystick finger's fingerId; it is -1 once that finger is gone.
		if (isJoyStickTouched) {
			touchToWatch = -1;
			for (int t = 0; t < Input.touchCount; t++)
				if (Input.GetTouch (t).fingerId == fingerToWatch)
					touchToWatch = t;
		}
		// The first touch over the joystick texture wins; touchToWatch is its index in this frame.
		if (Input.touchCount > 0&&!isJoyStickTouched) 
		{						
			for (int t = 0; t < Input.touchCount; t++) {
				if (GetComponent <GUITexture> () != null) { 
					if (GetComponent <GUITexture> ().HitTest (Input.GetTouch (t).position)) {
						isJoyStickTouched = true; 
						touchToWatch = t;
						fingerToWatch = Input.GetTouch (t).fingerId;

						break;					

					}
				}						    
			} 

		}

		else  if (touchToWatch == -1 && isJoyStickTouched) 
		{
			// A release is seen once the joystick finger has ended.
			isJoyStickTouched = false;
			joyTrans.position = joystickOriginalPos;
			touchToWatch = -1;
			runIdleAnim ();
		}


		if (isJoyStickTouched && Input.touchCount > 0) {
			// This check reads touch 0, not the joystick finger. A position at or past
			// `Screen.width` releases the stick.
			if (Input.GetTouch (0).position.x < Screen.width) {	




				joyTrans.position = moveJoyStick (); 
				moveHorseWithRotation ();

			} else {
				isJoyStickTouched = false;
				joyTrans.position = joystickOriginalPos;
				runIdleAnim ();
			}

		}
			
		

	}
	/// <summary>
	/// Worked example: with the origin at (0.1, 0.15) and a touch at (0.2, 0.15), the offset (0.1,
	/// 0) is clamped to (0.05, 0). That gives `joyPos` (0.15, 0.15), `joyDelta.z` 0.05 and
	/// `distanceSpeed` 0.05, so the player walks forward.
	/// </summary>
	Vector3 moveJoyStick ()
	{
		// Touch is scaled to 0..1 of the screen, so joystickOriginalPos must be in the same
		// screen-fraction units.
		float inputX = Input.GetTouch (touchToWatch).position.x / Screen.width;
		float inputY = Input.GetTouch (touchToWatch).position.y / Screen.height;
		Vector3 joyPos = Vector3.ClampMagnitude (new Vector3 ((inputX - joystickOriginalPos.x), (inputY - joystickOriginalPos.y), 0), maxJoyDelta) + joystickOriginalPos;
		// The z component carries the horizontal offset, which `moveHorseWithRotation` turns into
		// rotation.
		joyDelta = new Vector3 (-1 * (joyPos.y - joystickOriginalPos.y), 0, (joyPos.x - joystickOriginalPos.x));
		distanceSpeed = Vector3.Distance (joyPos, joystickOriginalPos);
		// Backward is judged from the knob's previous position (`joyTrans`), not from the new
		// `joyPos`.
		if (joyTrans.position.y < 0.163301f) {
			isMovingBackWard = true;
		} else
			isMovingBackWard = false;
		if (!isJoyStickTouched)
			reduce = false;
		// Branch order matters. A small backward deflection while not running reverses at speed
		// -0.5. Stamina at 0.05 or below forces walking and ends running. Otherwise a deflection
		// of 0.04 or more walks forward, and running forward uses speed 3. If no branch matches,
		// `speed` keeps its last value.
		if (distanceSpeed < 0.04 && isMovingBackWard&&!isrunning) {
			speed = -.5f;
			print ("coming back");
			runWalkAnim (0);
		}  
		else if (slider.value <= 0.05 ) {
			isrunning = false;
			speed = 1;
			runWalkAnim (1);


		} 
		else if (distanceSpeed >= 0.04 && !isMovingBackWard&&!isrunning) {
			speed = 1;
			runWalkAnim (1);
		} 
		else if (isrunning&&!isMovingBackWard) {
			speed = 3;
			runWalkAnim (2);
		}
		
		return joyPos;
	}


	public void runIdleAnim()
	{ 
		// Plays the current clip, then advances the index, wrapping 3 back to 1, so index 0 is
		// never used here.
		player.GetComponent <Animation> ().Play (AnimationClipsIdle [animIndex]);
		animIndex++;
		if (animIndex > 2) {
			animIndex = 1;
		}
	}


	/// <summary>
	/// Index 0 plays "Walk" and index 1 plays "Walk Back", both at animation speed 1. Index 2 plays
	/// "Runing" at animation speed 2, and only while `isrunning` is set. Each branch also sets the
	/// movement `playerSpeed`.
	/// </summary>
	public void runWalkAnim(int clipIndex)
	{ 
		if (clipIndex == 0) {
			playerSpeed = 6f;
			player.GetComponent <Animation> ()["Walk"].speed = 1;
			player.GetComponent <Animation> ().Play (AnimationClipsWalk [clipIndex]);

		} 
		else	if (clipIndex == 1) {
							playerSpeed = 5f;
							player.GetComponent <Animation> ()["Walk Back"].speed = 1;
							player.GetComponent <Animation> ().Play (AnimationClipsWalk [clipIndex]);

		} 
		else	if (clipIndex == 2&&isrunning) {
						playerSpeed = 6f;
						player.GetComponent <Animation> ()["Runing"].speed = 2;
						player.GetComponent <Animation> ().Play (AnimationClipsWalk [clipIndex]);
		}



	
	}

	/// <summary>
	/// Called from the run button; `sender` is not read.
	/// </summary>
	public void runactive(GameObject sender)
	{
		reduce = true;
		isrunning = true;
		animIndex = 2;

	}
	public void runUpactive(GameObject sender)
	{
		reduce = false;
		isrunning = false;
		animIndex = 1;

	}

	/// <summary>
	/// Same reset as `runUpactive`, used each frame while `runButton` is hidden.
	/// </summary>
	public void runFalseCheck()
	{
		reduce = false;
		isrunning = false;
		animIndex = 1;
	}


	IEnumerator tired()
	{
		yield return new WaitForSeconds (20f);

	}
	IEnumerator tiredup()
	{
		yield return new WaitForSeconds (1.0f);

	}

	/// <summary>
	/// Turning scales with deflection and speed: with `joyDelta.z` 0.05 and speed 1, the player
	/// turns 1.75 degrees per frame. Movement is `playerSpeed` × `speed` units per second along the
	/// player's forward axis, so a negative speed moves it backward.
	/// </summary>
	public void moveHorseWithRotation ()
	{
		player.Rotate (player.up * joyDelta.z * speed * 35f);
		if (isMovingBackWard)
			controller.Move (player.TransformDirection (Vector3.forward) * Time.deltaTime * playerSpeed * speed);
		else
			controller.Move (player.TransformDirection (Vector3.forward) * Time.deltaTime * playerSpeed * speed);
	}


}
