/*
 * After 18 seconds the credits scroll down at 7 units per second until the 50-second mark, about
 * 224 units. From 18 seconds on, any skip key loads scene 0.
 */
using UnityEngine;

public class CreditsTimer : MonoBehaviour {
	public float tTimer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		tTimer += Time.deltaTime;

		if (tTimer >= 18 && tTimer <= 50)
		{
			transform.Translate(new Vector3(0, -7f, 0) * Time.deltaTime);
		}

		if (tTimer >= 18)
		{
			if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Pause") || Input.GetButtonDown("Jump"))
			{
				Application.LoadLevel(0);
			}
		}
	
	}
}
