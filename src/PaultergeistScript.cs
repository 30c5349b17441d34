using UnityEngine;

public class PaultergeistScript : MonoBehaviour 
{
	public static Vector3 pos;
	
	// Update is called once per frame
	void Update () 
	{
		pos = transform.position;
	}
}
