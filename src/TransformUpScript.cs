using UnityEngine;

public class TransformUpScript : MonoBehaviour 
{
	public float yspeed;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(new Vector3 (0,yspeed,0) * Time.deltaTime);
	}
}
