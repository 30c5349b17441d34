using UnityEngine;


public class TitleScript : MonoBehaviour 
{	
	public static Vector3 pos;
	
	// Use this for initialization
	void Start () 
	{
		#if !UNITY_WEBPLAYER
		Screen.SetResolution(1024, 768, true);
		#endif
		Screen.showCursor = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
}
