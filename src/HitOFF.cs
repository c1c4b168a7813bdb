/*
 * Keeps a static `Over` flag, shared by every instance, that is true while a "Player"-tagged
 * collider is inside this trigger.
 */
using UnityEngine;

public class HitOFF : MonoBehaviour {
	public static bool Over;
	

	// Use this for initialization
	void Start () 
	{
		 Over=true;
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			Over=true;
		}
		
	}
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			Over=false;
		}
		
	}
	
	
}
