using UnityEngine;

public class TextBoxScript : MonoBehaviour 
{	
	// TextBox Stuff
	public static int TextBoxTrue;
	public static string tText; //The text to be displayed
	public GUIStyle CustomStyle; //The TEXT STYLE to be displayed
	public Font CustomFont;
	
	private Vector3 worldPoint;
	public static int iNumLines;
	public static int iCurrentLine;
	
	
	// Cutscene
	float CutsceneTimer;
	public static int CutsceneStep;
	public static int CutsceneCounter;
	
	
	// Use this for initialization
	void Start () 
	{
			// TextBox Stuff
			iNumLines = 0;
			iCurrentLine = 0;
			CustomStyle.normal.textColor = Color.black;
			CustomStyle.font = CustomFont;
			CustomStyle.fontSize = 13;
			TextBoxTrue = 0;
			tText = " ";
			
		
			// Cutscene
			CutsceneTimer = 0.0f;
			CutsceneStep = 0;
			CutsceneCounter = 0;
			
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Check to see if the textbox is TRUE
		if(TextBoxTrue == 1)
		{
			
			// This keeps the player paused unless this is set to 0
			PlayerMainScript.iIsPlayerPaused = 1; 
			
			// Set the position of the text box
			transform.position = ObserveObjectScript.pos + new Vector3(5, -5, 0);				
		}
		
		// Text box set to false
		else if(TextBoxTrue == 0)
		{
			tText = " ";
			
			// This resets the player to be able to move if and only if another object isn't triggering it
			PlayerMainScript.iIsPlayerPaused = 0; 
			
			// Set the position of the text box
			transform.position = new Vector3(0.0f, -500.0f, 0); 
			
			 
		}
		
		// Which level are we on?
		if (Application.loadedLevel == 3) 
			OpeningCutscene();
		else if (Application.loadedLevel == 8)
			EffyRoomCutscene1();
		
		
	} // End function
	
		
		
// ----------------- Cutscene Codes ------------------------
		
		
	// Opening Cutscene
	void OpeningCutscene()
	{
		if (SleepingBethanyScript.iCurrentLine >= 2 && SleepingBethanyScript.iIsSpeechPaused == 0)
		{
		transform.position = SleepingBethanyScript.pos + new Vector3(0,-2.5f,0);	
		}
	}
	
	// Effy Room Cutscene
	
	void EffyRoomCutscene1()
	{
		// Step 0 - Notice the spellbook
		if(CutsceneTimer < 3.0f && CutsceneStep == 0)
			CutsceneTimer+=Time.deltaTime;
		
		if(CutsceneTimer >= 3.0f && CutsceneStep == 0)
		{
			CutsceneTimer = 0;
			PlayerCutsceneScript.talkSound.Play();
			CutsceneStep = 1;
		}
		
		// Step 1 - Textbox
		if(CutsceneStep == 1)
		{
			TextBoxTrue = 1;
			transform.position = EffyScript.pos + new Vector3(5, -5, 0);	
			
			if(Input.GetKeyDown("x") || Input.GetButtonDown("Action")) 
			{
				PlayerCutsceneScript.talkSound.Play();
				CutsceneStep = 2;
			}
		}
		
		// Step 2
		if(CutsceneStep == 2)
		{
			TextBoxTrue = 0;
			if(CutsceneTimer < 1.0f)
				CutsceneTimer+=Time.deltaTime;
			
			if(CutsceneTimer > 1.0f)
			{
				CutsceneTimer = 0;
				CutsceneStep = 3;	
			}
			
		}
		
		// Step 3 - Book scare
		if(CutsceneStep == 3)
		{
			PlayerCutsceneScript.spookySound.Play();
			CutsceneStep = 4;
			
			// play script for the transform up
			GameObject currentBook = GameObject.Find("spellbook");
			currentBook.GetComponent<TransformUpScript>().enabled = true;
		}
		
		// Step 4 - wait a few seconds before telling the player to move
		if(CutsceneStep == 4)
		{
			CutsceneTimer+=Time.deltaTime;
			if(CutsceneTimer >= 3.0f)
			{
				CutsceneStep = 5;
				CutsceneTimer = 0;
			}
		}
		
		// Step 5 - stop the book transform up
		if(CutsceneStep == 5)
		{
			GameObject currentBook = GameObject.Find("spellbook");
			currentBook.GetComponent<TransformUpScript>().enabled = false;	
			
			CutsceneStep= 6;
		}
	
		// Step 6 - Flash!
		if(CutsceneStep == 6)
		{
			GameObject currentFlash = GameObject.Find("flash");
			currentFlash.GetComponent<SpriteRenderer>().enabled = true;	
			PlayerCutsceneScript.flashSound.Play();
			CutsceneStep = 7;	
		}
		
		// Step 7 - wait a mo
		if(CutsceneStep == 7)
		{
			GameObject currentFlash = GameObject.Find("flash");
			CutsceneTimer+=Time.deltaTime;
			if(CutsceneTimer >= 0.25)
			{
				currentFlash.GetComponent<SpriteRenderer>().enabled = false;
				CutsceneTimer = 0;
				CutsceneStep = 8;
			}
		}
		
		// Step 8 - wait a second before telling the player the second half of the message
		if(CutsceneStep == 8)
		{
			CutsceneTimer+=Time.deltaTime;
			if(CutsceneTimer >= 1.0f)
			{
				PlayerCutsceneScript.talkSound.Play();
				CutsceneTimer = 0;
				CutsceneStep = 9;
			}
		}
		
		// Step 9 - Textbox 2
		if(CutsceneStep == 9)
		{
			TextBoxTrue = 1;
			transform.position = EffyScript.pos + new Vector3(5, -5, 0);	
		}
		
		// Step 10 - wait a second, display flash again
		if(CutsceneStep == 10)
		{
			TextBoxTrue = 0;
			CutsceneTimer+=Time.deltaTime;
			
			if(CutsceneTimer >= 0.25)
			{
				GameObject currentFlash = GameObject.Find("flash");
				currentFlash.GetComponent<SpriteRenderer>().enabled = true;
				CutsceneTimer = 0;
				PlayerCutsceneScript.flashSound.Play();
				CutsceneStep = 11;
			}
		}
		
		// Step 11 - wait a mo
		if(CutsceneStep == 11)
		{
			GameObject currentFlash = GameObject.Find("flash");
			
			CutsceneTimer+=Time.deltaTime;
			if(CutsceneTimer >= 0.25)
			{
				currentFlash.GetComponent<SpriteRenderer>().enabled = false;
				CutsceneTimer = 0;
				CutsceneStep = 12;
			}
		}
		
		// Step 12 - Add a pause before doing it again...
		if(CutsceneStep == 12)
		{
			CutsceneTimer+=Time.deltaTime;
			if(CutsceneTimer >= 0.5f)
			{
				GameObject currentFlash = GameObject.Find("flash");
				currentFlash.GetComponent<SpriteRenderer>().enabled = true;
				CutsceneTimer = 0;
				PlayerCutsceneScript.flashSound.Play();
				CutsceneStep = 13;	
			}
		}
		
		// Step 13 - wait a mo
		if(CutsceneStep == 13)
		{
			GameObject currentFlash = GameObject.Find("flash");
			
			CutsceneTimer+=Time.deltaTime;
			if(CutsceneTimer >= 0.25)
			{
				currentFlash.GetComponent<SpriteRenderer>().enabled = false;
				CutsceneTimer = 0;
				PlayerCutsceneScript.talkSound.Play();
				CutsceneStep = 14;
			}
		}
		
		// Step 14 - last words
		if(CutsceneStep == 14)
		{
			TextBoxTrue = 1;
			transform.position = EffyScript.pos + new Vector3(5, -5, 0);
			
			if(Input.GetKeyDown("x") || Input.GetButtonDown("Action")) 
			{
				CutsceneStep = 15;
			}
		}
		
		// Step 15 - pause before final sets
		if(CutsceneStep == 15)
		{
			CutsceneTimer+=Time.deltaTime;
			TextBoxTrue = 0;
			if(CutsceneTimer >= 0.5f)
			{
				GameObject currentFlash = GameObject.Find("flash");
				currentFlash.GetComponent<SpriteRenderer>().enabled = true;
				CutsceneTimer = 0;
				PlayerCutsceneScript.flashSound.Play();
				CutsceneStep = 16;	
			}
		}
		
		// Step 16 - wait a mo
		if(CutsceneStep == 16)
		{
			GameObject currentFlash = GameObject.Find("flash");
			
			CutsceneTimer+=Time.deltaTime;
			if(CutsceneTimer >= 0.25)
			{
				currentFlash.GetComponent<SpriteRenderer>().enabled = false;
				CutsceneTimer = 0;
				CutsceneStep = 17;	
			}
		}
		
		// Step 17 - Final waaarning before step 18
		if(CutsceneStep == 17)
		{
			CutsceneTimer+=Time.deltaTime;
			TextBoxTrue = 0;
			
			if(CutsceneTimer >= 0.5f)
			{
				GameObject currentFlash = GameObject.Find("flash");
				currentFlash.GetComponent<SpriteRenderer>().enabled = true;
				CutsceneTimer = 0;
				PlayerCutsceneScript.flashSound.Play();
				CutsceneStep = 18;	
			}
		}
		
		// Step 18 - Lights are out?
		if(CutsceneStep == 18)
		{
			GameObject currentFlash = GameObject.Find("flash");
			
			CutsceneTimer+=Time.deltaTime;
			if(CutsceneTimer >= 0.25)
			{
				currentFlash.GetComponent<SpriteRenderer>().enabled = false;
				CutsceneTimer = 0;
				CutsceneStep = 19;
			}
		}
		
		// Step 19 - Lights are out?
		if(CutsceneStep == 19)
		{
			CutsceneTimer+=Time.deltaTime;
			TextBoxTrue = 0;
			if(CutsceneTimer >= 0.5f)
			{
				GameObject currentFlash = GameObject.Find("flash");
				currentFlash.GetComponent<SpriteRenderer>().enabled = true;
				CutsceneTimer = 0;
				PlayerCutsceneScript.flash2Sound.Play();
				
				// Turn off EVERYTHING!
				GameObject currentBG = GameObject.Find("effy_room_BG"); 
				GameObject currentDoor = GameObject.Find("effy_room_door");
				GameObject currentAltar = GameObject.Find("effy_room_altar");
				GameObject currentEffy = GameObject.Find("npc_effy");
				GameObject currentBed = GameObject.Find("effy_room_bed");
				GameObject currentBook = GameObject.Find("spellbook");
				
				currentBG.GetComponent<AudioSource>().enabled = false;
				currentBG.GetComponent<CameraShake>().enabled = false;
				currentDoor.GetComponent<CameraShake>().enabled = false;
				currentAltar.GetComponent<CameraShake>().enabled = false;
				currentEffy.GetComponent<CameraShake>().enabled = false;
				currentBed.GetComponent<CameraShake>().enabled = false;
				Destroy(currentBook);
				
				// And move on...
				CutsceneStep = 20;	
			}
		}
		
		// Step 20 - Move on to the animation
		if(CutsceneStep == 20)
		{
			GameObject currentFlash = GameObject.Find("flash");
			CutsceneTimer+=Time.deltaTime;
			
			if(CutsceneTimer >= 3.0f)
			{
				currentFlash.GetComponent<Animator>().enabled = true;
				CutsceneTimer = 0;
				CutsceneStep = 21;
			}
		}
		
		// Step 21 - And Move on to the final scene!!!
		if(CutsceneStep == 21)
		{
			GameObject currentFlash = GameObject.Find("flash");
			CutsceneTimer+=Time.deltaTime;
			
			if(CutsceneTimer >= 0.4f)
			{
				currentFlash.GetComponent<Animator>().enabled = false;
				CutsceneTimer = 0;
				CutsceneStep = 22;
			}
			
		}
		
		// Step 22 - Pause before the textbox
		if(CutsceneStep == 22)
		{
			CutsceneTimer+=Time.deltaTime;
			
			if(CutsceneTimer >= 1.0f)
			{
				CutsceneTimer = 0;
				PlayerCutsceneScript.talkSound.Play();
				CutsceneStep = 23;
			}
		}
		
		// Step 23 - Textbox 3
		if(CutsceneStep == 23)
		{
			TextBoxTrue = 1;
			transform.position = EffyScript.pos + new Vector3(5, -5, 0);	
			
			if(Input.GetKeyDown("x") || Input.GetButtonDown("Action")) 
			{
				CutsceneCounter++;
			}
			
			if (CutsceneCounter==2)
			{
				CutsceneCounter = 0;
				CutsceneStep = 24;
			}
		}
		
		// Step 24 - Scene cut short!
		if(CutsceneStep == 24)
		{
			TextBoxTrue = 0;
			
			GameObject currentPlayer = GameObject.Find("player");
			GameObject currentPaultergeist = GameObject.Find("npc_paultergeist");
			
			currentPlayer.GetComponent<SpriteRenderer>().enabled = true;
			currentPlayer.GetComponent<Animator>().enabled = true;
			
			currentPaultergeist.GetComponent<SpriteRenderer>().enabled = true;
			currentPaultergeist.GetComponent<Animator>().enabled = true;
			
			CutsceneTimer+=Time.deltaTime;
			if(CutsceneTimer >= 0.35f)
			{
				CutsceneTimer = 0;
				CutsceneStep = 25;
			}
		}
		
		// Step 25 - Pause before the textbox
		if(CutsceneStep == 25)
		{
			GameObject currentPlayer = GameObject.Find("player");
			GameObject currentPaultergeist = GameObject.Find("npc_paultergeist");
			
			currentPlayer.GetComponent<Animator>().enabled = false;
			currentPaultergeist.GetComponent<Animator>().enabled = false;
			
			CutsceneTimer+=Time.deltaTime;
			
			if(CutsceneTimer >= 1.0f)
			{
				CutsceneTimer = 0;
				PlayerCutsceneScript.talkSound.Play();
				CutsceneStep = 26;
			}
		}
		
		// Step 26 - Textbox 4
		if(CutsceneStep == 26)
		{
			TextBoxTrue = 1;
			transform.position = PaultergeistScript.pos + new Vector3(5, -5, 0);	
			
			if(Input.GetKeyDown("x") || Input.GetButtonDown("Action")) 
			{
				CutsceneCounter++;
			}
			
			if (CutsceneCounter==2)
			{
				TextBoxTrue = 0;
				Application.LoadLevel(15);
			}
		}
		
	} // End function

	// OnGUI function for Text
	void OnGUI() 
	{
		if (TextBoxTrue == 1)
		{
			// Intro
			if (Application.loadedLevel == 3)
			{
				CustomStyle.fontSize = 25;
				GUI.Label(
             	new Rect(transform.position.x+300, transform.position.y+600, 30, 100), tText, CustomStyle); 	
			}
			
			// Heaven
			else if (Application.loadedLevel == 8)
			{
				if (CutsceneStep < 23)
				{
					CustomStyle.fontSize = 25;
					GUI.Label(
		       	    new Rect(transform.position.x+520, transform.position.y+620, 30, 100), tText, CustomStyle); 
				}
				else if (CutsceneStep == 23)
				{
					CustomStyle.fontSize = 10;
					GUI.Label(
		       	    new Rect(transform.position.x+520, transform.position.y+620, 30, 100), tText, CustomStyle); 	
				}
				else if (CutsceneStep == 26)
				{
					CustomStyle.fontSize = 15;
					GUI.Label(
		       	    new Rect(transform.position.x+290, transform.position.y+620, 30, 100), tText, CustomStyle); 
				}
				else
				{
					CustomStyle.fontSize = 25;
					GUI.Label(
		       	    new Rect(transform.position.x+520, transform.position.y+620, 30, 100), tText, CustomStyle); 	
				}
			}
		
			// Level 10
			else if (Application.loadedLevel == 10)
			{
				CustomStyle.fontSize = 13;
				GUI.Label(
		       	new Rect(transform.position.x+550, transform.position.y+465, 30, 100), tText, CustomStyle);	
			}
		
			// Level 11
			else if (Application.loadedLevel == 11)
			{
				CustomStyle.fontSize = 13;
				GUI.Label(
		       	new Rect(transform.position.x+515, transform.position.y+390, 30, 100), tText, CustomStyle);
			}
			
			// Everywhere else
			else
			{
				CustomStyle.fontSize = 13;
				GUI.Label(
		       	new Rect(transform.position.x+600, transform.position.y+485, 30, 100), tText, CustomStyle);
			}
		}
	}
		
} // TextBoxScript
