using UnityEngine;

public class TransformFunctions : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector3.right * Time.deltaTime);
	}
}
