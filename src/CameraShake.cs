using UnityEngine;

public class CameraShake : MonoBehaviour 
{
	public float shakeAmount = 0.1f;
	Vector3 startPos;
	
	// Use this for initialization
	void Start () 
	{
		startPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shake around where it started
		transform.position = startPos + new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), 0);
	}
}
