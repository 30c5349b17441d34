/*
 * Switches between shaking and stomping, based on the ObjectShake's remaining shakeTime.
 */
using UnityEngine;

public class ToggleStomp : MonoBehaviour 
{
	public static Vector3 pos;
	public bool StompController;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	if (StompController == true)
	{
		// While shakeTime is positive, only the shake runs. At exactly zero, both components are
		// enabled. A negative value changes neither.
		if (gameObject.GetComponent<ObjectShake>().shakeTime > 0)
		{
			gameObject.GetComponent<ObjectShake>().enabled = true;
			gameObject.GetComponent<Stomp>().enabled = false;
			
		}
		if (gameObject.GetComponent<ObjectShake>().shakeTime == 0)
		{
			gameObject.GetComponent<ObjectShake>().enabled = true;
			gameObject.GetComponent<Stomp>().enabled = true;
		}
	
		
	}
	
	}
	
}
