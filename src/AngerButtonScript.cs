/*
 * A floor switch for the shared switch system. The player's first contact shows the Activated
 * sprite, plays the switch sound, writes ButtonType into PlayerMainScript.SwitchPlatform and turns
 * the collider into a trigger. Every frame, a button whose type no longer matches that shared
 * value goes back to unpressed and solid, so only the matching button stays down.
 */
using UnityEngine;

public class AngerButtonScript : MonoBehaviour
{
    public Sprite NotActivated;
    public Sprite Activated;
    public SpriteRenderer MySpriteRenderer;
    public BoxCollider2D mycollider;
    public string ButtonType;
    public bool HasBeenPushed;
    // Use this for initialization
    void Start()
    {
        MySpriteRenderer = GetComponent<SpriteRenderer>();
        HasBeenPushed = false;

        mycollider = GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerMainScript.SwitchPlatform != ButtonType)
        {
            MySpriteRenderer.sprite = NotActivated;
            HasBeenPushed = false;
            mycollider.isTrigger = false;
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player" && HasBeenPushed != true)
        {
            MySpriteRenderer.sprite = Activated;
            PlayerMainScript.SwitchOnSound.Play();
            PlayerMainScript.SwitchPlatform = ButtonType;
            HasBeenPushed = true;
            mycollider.isTrigger = true;
        }


    }
    /// <summary>
    /// Once the collider is a trigger, player contact arrives here rather than in
    /// OnCollisionEnter2D, and HasBeenPushed blocks repeat presses.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player" && HasBeenPushed != true)
        {
            MySpriteRenderer.sprite = Activated;
            PlayerMainScript.SwitchOnSound.Play();
            PlayerMainScript.SwitchPlatform = ButtonType;
            HasBeenPushed = true;
            mycollider.isTrigger = true;
        }
    }

}
