/*
 * Moves this object one unit per second in the direction named by a shared static string.
 */
using UnityEngine;

public class TransformScript : MonoBehaviour 
{
	/// <summary>
	/// Static, so setting it moves every instance at once. Any value other than the four names
	/// below leaves objects still.
	/// </summary>
	public static string TransformType;
	
	// Use this for initialization
	void Start () 
	{
		TransformType = "None";
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Not in alpha
		if (PlayerMainScript.iIsAlpha == 0)
		{
			// Forced back to "None" on every frame while iIsAlpha is 0, so values set elsewhere
			// have no effect then.
			TransformType = "None";	
		}
		
		
		if (TransformType == "Down")
		{
			transform.Translate(Vector3.down * Time.deltaTime);
		}
		if (TransformType == "Up")
		{
			transform.Translate(Vector3.up * Time.deltaTime);
		}
		if (TransformType == "Right")
		{
			transform.Translate(Vector3.right * Time.deltaTime);
		}
		if (TransformType == "Left")
		{
			transform.Translate(Vector3.left * Time.deltaTime);
		}
	}
}
