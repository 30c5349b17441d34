/*
 * Shows the portrait of whichever speaker name is stored in the static sCurrentAvatar, mapping
 * eight names to the Avatar1 to Avatar8 sprites every frame.
 */
using UnityEngine;

public class CutsceneAvatarScript : MonoBehaviour
{
    /// <summary>
    /// This field is static, so every instance's Update changes the renderer of whichever instance
    /// ran Start last.
    /// </summary>
    public static SpriteRenderer MySpriteRenderer;
    public static string sCurrentAvatar;

    public Sprite Avatar1;
    public Sprite Avatar2;
    public Sprite Avatar3;
    public Sprite Avatar4;
    public Sprite Avatar5;
    public Sprite Avatar6;
    public Sprite Avatar7;
    public Sprite Avatar8;

	// Use this for initialization
	void Start () {

        MySpriteRenderer = GetComponent<SpriteRenderer>();

        sCurrentAvatar = "";
	
	}
	
	// Update is called once per frame
	void Update () {

        // A name outside the eight, such as the value Start sets, leaves the sprite unchanged.
        if (sCurrentAvatar == "Effy")
        {
            MySpriteRenderer.sprite = Avatar1;
        }
        else if (sCurrentAvatar == "Bethany")
        {
            MySpriteRenderer.sprite = Avatar2;
        }
        else if (sCurrentAvatar == "Paul")
        {
            MySpriteRenderer.sprite = Avatar3;
        }
        else if (sCurrentAvatar == "August")
        {
            MySpriteRenderer.sprite = Avatar4;
        }
        else if (sCurrentAvatar == "Celeste")
        {
            MySpriteRenderer.sprite = Avatar5;
        }
        else if (sCurrentAvatar == "Howard")
        {
            MySpriteRenderer.sprite = Avatar6;
        }
        else if (sCurrentAvatar == "Monae")
        {
            MySpriteRenderer.sprite = Avatar7;
        }
        else if (sCurrentAvatar == "Murph")
        {
            MySpriteRenderer.sprite = Avatar8;
        }
	
	}
}
