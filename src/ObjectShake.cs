using UnityEngine;

public class ObjectShake : MonoBehaviour 
{
	public float shakeTime;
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
		if (shakeTime > 0)
		{
			transform.position = startPos + new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), 0);
			shakeTime -= Time.deltaTime;
		}
		else
		{
			// Rest at exactly 0 where it started, so ToggleStomp sees the shake is over
			shakeTime = 0;
			transform.position = startPos;
		}
	}
}
