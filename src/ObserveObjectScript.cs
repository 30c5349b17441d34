using UnityEngine;

public class ObserveObjectScript : MonoBehaviour 
{
	public static Vector3 pos;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		pos = transform.position;
	
		if (PlayerMainScript.bIsObservingObject)
				transform.position = PlayerMainScript.pos + new Vector3(0,2,0);
		if (!PlayerMainScript.bIsObservingObject) // Move it away when not using it
				transform.position = new Vector3 (5,300,0);
			
	}
}
