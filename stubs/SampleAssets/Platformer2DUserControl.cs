/*
 * Stand-in for Platformer2DUserControl from Unity's 2D sample assets: each frame it hands the
 * "Horizontal" axis and the Jump button to the PlatformerCharacter2D beside it.
 */
using UnityEngine;

public class Platformer2DUserControl : MonoBehaviour
{
	PlatformerCharacter2D character;

	void Start()
	{
		character = GetComponent<PlatformerCharacter2D>();
	}

	void Update()
	{
		character.Move(Input.GetAxis("Horizontal"), Input.GetButtonDown("Jump"));
	}
}
