/*
 * A joystick that accepts either touch (on Android and iPhone) or the mouse, and steers a
 * `CharacterController` player with carry animations. Holding Z runs. `Update` decides each frame
 * whether the stick is held. `moveJoyStick` turns the pointer position into a clamped knob offset,
 * speed and animation, and `moveHorseWithRotation` applies turn and motion. The held flag is
 * static, so every instance and other classes share it.
 */
using UnityEngine;

public class PlayerJoyStickMouse1 : MonoBehaviour {


	public Transform player;
	public bool isMovingBackWard;
	public static bool isJoyStickTouched=false;	public bool isrunning=false;
	float speed = 1f;
	public float playerSpeed =.5f;
	public GameObject MainCamera;
	Vector3 joystickOriginalPos,joyDelta;
	Transform joyTrans;
	public float maxJoyDelta = 0.05f;
	float distanceSpeed;
	public string[] AnimationClipsIdle;
	public string[] AnimationClipsWalk;
	/// <summary>
	/// The last touch position seen over the texture, refreshed every frame while the finger stays
	/// on it.
	/// </summary>
	Vector3 TouchPosition;
	/// <summary>
	/// Id of the finger holding the stick; it starts at 0 and is set to -1 on release.
	/// </summary>
	int fingerId;
	public int animIndex=1;


	// Use this for initialization
	void Start () 
	{
		isrunning = false;
		joyTrans = transform;
		joystickOriginalPos =transform.position;
		controller = player.gameObject.GetComponent <CharacterController> ();
		AnimationClipsIdle = new string[]{ "Carry", "Carry", "Carry" };
		AnimationClipsWalk = new string[]{ "KeepAndWalk", "KeepAndWalk", "KeepAndWalk" };
		MainCamera = GameObject.Find ("MainCamera");
		controller = player.GetComponent <CharacterController> ();


	
	}




	// Update is called once per frame
	void Update () {
		// Z down starts running and Z up stops it, on any platform.
		if (Input.GetKeyDown (KeyCode.Z)) {
			runactive ();
		} else if (Input.GetKeyUp (KeyCode.Z)) {
			runUpactive ();
		}
		
		
		
		if (Application.platform == RuntimePlatform.Android ||
			Application.platform == RuntimePlatform.IPhonePlayer) {
			// Cleared every frame, so the stick counts as held only while some touch is over the
			// texture this frame. The first such touch wins.
			isJoyStickTouched = false;
			for (int t = 0; t < Input.touchCount; t++) {
				if (GetComponent <GUITexture> () != null) { 
					if (GetComponent <GUITexture> ().HitTest (Input.GetTouch (t).position)) {
						if (!isJoyStickTouched) {
							TouchPosition = Input.GetTouch (t).position;
							isJoyStickTouched = true; 
							fingerId = Input.GetTouch (t).fingerId;
						}				
					}    
				} 						
				// When the tracked finger ends, the knob resets and idle plays. This can override
				// the held flag set earlier in the same loop pass.
				if (Input.GetTouch (t).phase == TouchPhase.Ended) {	
					if (Input.GetTouch (t).fingerId == fingerId) {	
						isJoyStickTouched = false;							
						joyTrans.position = joystickOriginalPos;
						fingerId = -1;						
						runIdleAnim ();
					}
				}
			}
		} 

		else if (Input.GetMouseButtonDown (0)) {			
			if (GetComponent <GUITexture> () != null && GetComponent <GUITexture> ().HitTest (Input.mousePosition)) {			
				isJoyStickTouched = true;
				
			}
			
		} else if (Input.GetMouseButtonUp (0)) {			
			isJoyStickTouched = false;
			joyTrans.position = joystickOriginalPos;
			runIdleAnim ();
		}
		if (isJoyStickTouched) {
			// This bound reads `Input.mousePosition` on every platform.
			if (Input.mousePosition.x < Screen.width) {		
				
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
	/// Uses the mouse position, or `TouchPosition` on mobile, scaled to screen fractions to match
	/// `joystickOriginalPos`.
	/// </summary>
	Vector3 moveJoyStick ()
	{
		float inputX = Input.mousePosition.x / Screen.width;
		float inputY = Input.mousePosition.y / Screen.height;
		if (Application.platform == RuntimePlatform.Android ||
			Application.platform == RuntimePlatform.IPhonePlayer) {
			inputX = TouchPosition.x / Screen.width;
			inputY = TouchPosition.y / Screen.height;
		}			




		Vector3 joyPos = Vector3.ClampMagnitude(new Vector3 ((inputX-joystickOriginalPos.x),(inputY-joystickOriginalPos.y), 0),maxJoyDelta)+joystickOriginalPos;
		joyDelta = new Vector3 (-1*(joyPos.y-joystickOriginalPos.y), 0 ,(joyPos.x-joystickOriginalPos.x));
		distanceSpeed = Vector3.Distance (joyPos,joystickOriginalPos);
		// Backward is judged from the knob's previous y, below 0.11.
		if(joyTrans.position.y <0.11)
		{
			Debug.Log ("rr"+joyTrans.position.y);
			isMovingBackWard = true;		
			
		}		
		else
			isMovingBackWard = false;
		
		// distanceSpeed is capped at maxJoyDelta. This branch also cancels running.
		if (distanceSpeed<0.04 || isMovingBackWard) {
			isrunning = false;
			speed = -.5f;
			print ("coming back");	
			runWalkAnim (0);

			
		}  
		else if (distanceSpeed >= 0.04 && distanceSpeed <= 0.07 && !isrunning) {
			speed = 1;	
			
		}
		else if (isrunning) {
			speed = 3;
			runWalkAnim (2);
		}
		
		return joyPos;
	}

	
	
	
	/// <summary>
	/// Plays the current clip, then cycles the index between 1 and 2.
	/// </summary>
	public void runIdleAnim()
	{ 
		player.GetComponent <Animation> ().Play (AnimationClipsIdle [animIndex]);
		animIndex++;
		if (animIndex > 2) {
			animIndex = 1;
		}
	}

	
	/// <summary>
	/// Every branch plays "KeepAndWalk" at animation speed 2; index 2 only plays while `isrunning`
	/// is set.
	/// </summary>
	public void runWalkAnim(int clipIndex)
	{ 
		if (clipIndex == 0) {
			player.GetComponent <Animation> ()["KeepAndWalk"].speed = 2;
			player.GetComponent <Animation> ().Play (AnimationClipsWalk [clipIndex]);
			
		} 
		else	if (clipIndex == 1) {
			player.GetComponent <Animation> ()["KeepAndWalk"].speed = 2;
			player.GetComponent <Animation> ().Play (AnimationClipsWalk [clipIndex]);
			
		} 
		else	if (clipIndex == 2&&isrunning) {
			player.GetComponent <Animation> ()["KeepAndWalk"].speed = 2;
			player.GetComponent <Animation> ().Play (AnimationClipsWalk [clipIndex]);
		}
		
		
		
		
	}


	public bool reduce;
	
	
	/// <summary>
	/// Sets `reduce`, but no code in this class reads it.
	/// </summary>
	public void runactive()
	{
		reduce = true;
		isrunning = true;
		animIndex = 2;
		
	}
	public void runUpactive()
	{
		reduce = false;
		isrunning = false;
		animIndex = 1;
		
	}

	CharacterController controller;
	/// <summary>
	/// With `joyDelta.z` 0.05 and running speed 3, the player turns 6 degrees per frame and moves
	/// at `playerSpeed` × 3 units per second.
	/// </summary>
	public void moveHorseWithRotation ()
	{
		player.Rotate (player.up * joyDelta.z * speed * 40f);
		if (isMovingBackWard)
			controller.Move (player.TransformDirection (Vector3.forward) * Time.deltaTime * playerSpeed * speed);
		else
			controller.Move (player.TransformDirection (Vector3.forward) * Time.deltaTime * playerSpeed * speed);
	}




}
