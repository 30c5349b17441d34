/*
 * Runs an opening dialogue in which each "x" or Action press moves iCurrentLine forward, and the
 * line is shown through TextBoxScript while scene 3 is loaded. Space or Ghost skips straight to
 * scene 4. Some lines pause the speech and set iCutSceneState. State 4 counts frames up to 100,
 * then moves to state 5, which resumes speech on the next line and sets state 6.
 */
using UnityEngine;

public class SleepingBethanyScript : MonoBehaviour {

	public static Vector3 pos;
	private AudioSource[] sounds;
	private	AudioSource disableSound;
	private int iCounter;
	
	public static AudioSource talkSound;
	public static int iCurrentLine;
	public static int iIsSpeechPaused;
	public static int iCutSceneState;
	

	private string sLine1;
	private string sLine2;
	private string sLine3;
	private string sLine4;
	private string sLine5;
	private string sLine6;
	private int i;
	/// <summary>
	/// Has ten slots, but only 0 to 5 are filled; line n shows entry n-1.
	/// </summary>
	private string[] StringList = new string[10];

	// Use this for initialization
	void Start () {
	
		iCounter = 0;
		iCurrentLine = 1;
		iCutSceneState = 0;
		iIsSpeechPaused = 0;
		

		sounds = GetComponents <AudioSource>();
		disableSound = sounds[0];
		talkSound = sounds[1];


		sLine1 = " ";
		sLine2 = "Hey...";
		
		sLine3 = "You don't look so great...";
		
		sLine4 = "I take it back, you're fine.";
		
		sLine5 = "Just a bit dead is all...";
		
		sLine6 = "Come on, get up...\nstop being such a drama queen.";
		
		
		StringList[0] = sLine1;
		StringList[1] = sLine2;
		StringList[2] = sLine3;
		StringList[3] = sLine4;
		StringList[4] = sLine5;
		StringList[5] = sLine6;
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Space) || Input.GetButtonDown ("Ghost"))
		{
			Application.LoadLevel (4);
		}

		pos = transform.position;
		
		if (Input.GetKeyDown ("x") || Input.GetButtonDown ("Action")) 
		{
			if(iCurrentLine<1)
			{
				disableSound.Play();
			}
			else if (iCurrentLine == 1)
			{
				TextBoxScript.TextBoxTrue = 1;
				talkSound.Play();
			}
			else if (iCurrentLine == 3)
			{
				iIsSpeechPaused = 1;
				iCutSceneState = 1;
			}
			else if (iCurrentLine == 5)
			{
				//2nd part
				TextBoxScript.TextBoxTrue = 0;
				iIsSpeechPaused = 1;
				iCutSceneState = 4;
										
			}
			
			else if (iCurrentLine == 6)
			{
				
				Application.LoadLevel (4);
			}
			
			if(iIsSpeechPaused == 0 && iCurrentLine > 1)
			{
				talkSound.Play();
			}
			
			if (iIsSpeechPaused == 0)
			{
				iCurrentLine++;
			}
			
			
			else if (iIsSpeechPaused == 1)
			{
				TextBoxScript.tText = " ";
			}
			
			
		}
		
		if (iCutSceneState == 4)
		{
			// The counter goes up once per frame, so 100 frames is about 1.7 seconds at 60 fps.
			iCounter++;
		}
		else if (iCutSceneState == 5)
		{
		    TextBoxScript.TextBoxTrue = 1;
			iCurrentLine++;
			talkSound.Play();
			iIsSpeechPaused = 0;
			iCutSceneState = 6;
			
			
		}
		
		if (iCounter >= 100)
		{
			iCounter = 0;
			
			iCutSceneState++;
			
		}
		
		if (Application.loadedLevel == 3)
		{
		
			for(i = 0; i < 6; i++)
			{
				// For example, iCurrentLine 2 with speech unpaused shows StringList[1], "Hey...".
				if (iCurrentLine == i + 1 && iIsSpeechPaused == 0)
				{
					
					TextBoxScript.tText = StringList[i];
				}
				
			}
		
		}
		
		
		
	}	
}
