using UnityEngine;

public class Stomp : MonoBehaviour 
{
	public float stompDelay = 2f;
	public float shakeLength = 1f;
	float tTimer;
	
	// Update is called once per frame
	void Update () 
	{
		tTimer += Time.deltaTime;
		
		// Stomp, and shake for a while after it
		if (tTimer >= stompDelay)
		{
			tTimer = 0;
			GetComponent<ObjectShake>().shakeTime = shakeLength;
		}
	}
}
