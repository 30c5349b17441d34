/*
 * Holds one character's dialogue lines, chosen by the loaded scene in Start. While any collider
 * overlaps its trigger, the character is marked as inspectable. Pressing X or Action then opens
 * the shared TextBoxScript box, and later presses step through the lines. The current line, line
 * count, inspect flag and position are static, so other scripts read them directly and every
 * instance shares them.
 */
using UnityEngine;

public class MurphScript : MonoBehaviour 
{
	
	// Conversation
	public static int inspector; // 0 = no 1 = yes
	/// <summary>
	/// Refreshed at the end of each Update, so readers get this character's most recent position.
	/// </summary>
	public static Vector3 pos;
	
	
	// Text Messages
	public static int iCurrentLine;
	public static int iNumLines;	
	int i;
	
	string sLine1;
	string sLine2;
	string sLine3;
	string sLine4;
	string sLine5;
	string sLine6;
	string sLine7;
	string sLine8;
	
	
	Animator CurrentAnim;
	
	// INSPECTOR
	public int inspector_observe;
	public Vector3 pos_observe;
	
	/// <summary>
	/// Index i holds line i+1; only the first eight slots are filled.
	/// </summary>
	string[] StringList = new string[9];
	
	// Use this for initialization
	void Start () 
	{	
		
		// When the loaded scene matches no case below, the lines stay null and iCurrentLine and
		// iNumLines keep the values left by the last assignment, because they are static.
		inspector = 0;
	
		// First Level
		
		if (Application.loadedLevel == 1)
		{
			iCurrentLine = 1;
			iNumLines = 3;
		
			sLine1 = "  Hm?";
			sLine2 = "  W-what?";
			sLine3 = "  What am I doing here?";
			sLine4 = string.Empty;
			sLine5 = string.Empty;
			sLine6 = string.Empty;
			sLine7 = string.Empty;
			sLine8 = string.Empty;
			
		}
		
		// Fly level
		if (Application.loadedLevel == 34)
		{
			iCurrentLine = 1;
			iNumLines = 4;
		
			// In the levels 34 and 45 dialogue the first line is empty. The first press opens the
			// box showing "", and the second press advances to sLine2.
			sLine1 = string.Empty;
			sLine2 = "I don't know what you folks are\non about, but you really shouldn't\nsee my daughter right now.";
			sLine3 =  "She...she isn't feeling well.";
			sLine4 =  "...maybe some other time.";
			sLine5 = string.Empty;
			sLine6 = string.Empty;
			sLine7 = string.Empty;
			sLine8 = string.Empty;		
		}
		
		// Sheol street
		if (Application.loadedLevel == 45)
		{
			iCurrentLine = 1;
			iNumLines = 4;
		
			sLine1 = string.Empty;
			sLine2 = "This place is a hole.";
			sLine3 =  "It's a wonder it hasn't gone under...";
			sLine4 =  "...Why am I talking to myself?";
			sLine5 = string.Empty;
			sLine6 = string.Empty;
			sLine7 = string.Empty;
			sLine8 = string.Empty;		
		}
		
		
		// Assigning the string to a string[] fixes the line drawing errors..
		StringList[0] = sLine1;
		StringList[1] = sLine2;
		StringList[2] = sLine3;
		StringList[3] = sLine4;
		StringList[4] = sLine5;
		StringList[5] = sLine6;
		StringList[6] = sLine7;
		StringList[7] = sLine8;
		
		CurrentAnim = GetComponent<Animator>();
		i = 0;
	}
	
	void OnTriggerEnter2D(Collider2D coll) 
	{
		// The animation freezes while something stands in the trigger and resumes on exit.
		CurrentAnim.enabled = false;
		inspector = 1;
		PlayerMainScript.bIsObservingObject = true;
	}
	
	void OnTriggerStay2D(Collider2D coll)
	{
		inspector = 1;
		PlayerMainScript.bIsObservingObject = true;
	}
	
	void OnTriggerExit2D(Collider2D coll)
	{
		CurrentAnim.enabled = true;
		inspector = 0;
		// Leaving the trigger closes the box at whatever line it was on, but iCurrentLine is not
		// reset.
		TextBoxScript.TextBoxTrue = 0;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
	
		
		// Textbox
		
		if (inspector == 1 && PlayerMainScript.iIsPlayerPaused == 1) 
		{
			// Send Values to TextBoxScript
			TextBoxScript.iCurrentLine = iCurrentLine;
			TextBoxScript.iNumLines = iNumLines;
			
			// Message controls
			if(Input.GetKeyDown("x") || Input.GetButtonDown("Action")) 
			{
				// Increment by 1
				iCurrentLine++;
				

				
				// Reset to line 1
				if(iCurrentLine > iNumLines) 
				{
					PlayerMainScript.talkSound.Stop();
					iCurrentLine = 1;
					TextBoxScript.TextBoxTrue = 0;
					inspector = 0;
				}
				
				else
					PlayerMainScript.talkSound.Play();
			}
		}
		else if (inspector == 1 && (Input.GetKeyDown("x") || Input.GetButtonDown("Action")))
		{
			// This press only opens the box. TextBoxScript then pauses the player on its next
			// Update, and later presses take the branch above.
			TextBoxScript.TextBoxTrue = 1;
			PlayerMainScript.talkSound.Play();
		}
		
		// Assign the current string[] to the string[] which links to 
		// the one in the TextBoxScript
		for(i = 0; i < iNumLines; i++) 
		{
			// Only the entry where iCurrentLine equals i+1 is sent; lines past iNumLines are never
			// shown.
			if(iCurrentLine == i+1 && inspector == 1) 
			{
				TextBoxScript.tText = StringList[i];
			}
		}
		
		pos = transform.position; // Update the position
		
		// INSPECT VARIABLES
		inspector_observe = inspector;
		pos_observe = pos;
		
	}
}
