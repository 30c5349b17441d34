/*
 * Shows a keyboard or controller prompt sprite, depending on whether any joystick names are
 * reported.
 */
using UnityEngine;

public class MenuInputSpriteScript : MonoBehaviour 
{
	/// <summary>
	/// Static, so every instance shares one renderer; the last instance to run Start sets it.
	/// </summary>
	public static SpriteRenderer MySpriteRenderer;
	public Sprite KeyboardSprite;
	public Sprite ControllerSprite;
	
	// Use this for initialization
	void Start () 
	{
		MySpriteRenderer = GetComponent<SpriteRenderer>();
		if (Input.GetJoystickNames().Length == 0)
			MySpriteRenderer.sprite = KeyboardSprite;
		else
			MySpriteRenderer.sprite = ControllerSprite;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Rechecked every frame, so connecting or removing a controller swaps the sprite while the
		// menu is open.
		if (Input.GetJoystickNames().Length == 0)
			MySpriteRenderer.sprite =KeyboardSprite;
		else
			MySpriteRenderer.sprite =ControllerSprite;
	}
}
