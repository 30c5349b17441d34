/*
 * Highlights a menu label while a Player-tagged collider overlaps this trigger: entering turns the
 * TextMesh on the object named TextName yellow and plays the talk sound, and leaving turns it
 * white.
 */
using UnityEngine;

public class MainMenuButtonScript : MonoBehaviour 
{
	public string TextName;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	Color myColor;
	
	 void OnTriggerEnter2D(Collider2D coll) 
	{
		if (coll.gameObject.tag == "Player")
		{
			myColor = Color.yellow;
			// The label is looked up by name on every enter and exit, so TextName must match a
			// scene object that has a TextMesh.
			GameObject MyText = GameObject.Find(TextName);
			MyText.GetComponent<TextMesh>().color = myColor;
			PlayerMainScript.talkSound.Play();
		}
	}
	 
	 void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			myColor = Color.white;
			GameObject MyText = GameObject.Find(TextName);
			MyText.GetComponent<TextMesh>().color = myColor;
		
			
		}
		
	}
	
}
