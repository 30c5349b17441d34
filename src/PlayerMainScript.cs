/*
 * Runs the player's per-frame rules for a platformer scene. On each scene start it resets the
 * shared static state, picks the entry point from a checkpoint or from the room the player came
 * from, and autosaves the scene index. Each frame it handles ghost mode, jump sounds, keyboard and
 * controller pause, freezing the player, the motion flags, and the debug scene-jump keys. Ghost
 * mode turns both colliders into triggers and drains a shared timer. The trigger callbacks can
 * force ghost mode off or allow it again between frames.
 */
using UnityEngine;

public class PlayerMainScript : MonoBehaviour {
	/// <summary>
	/// Set to 1 to disable both movement components each frame in Update; any other value
	/// re-enables them.
	/// </summary>
	public static int iIsPlayerPaused;
	public static int iHasJumped;
	public static int iIsMoving;
	public static bool bIsColliding;
	public static bool bIsGhostColliding;
	/// <summary>
	/// Copied from the transform every Update, so other scripts can read the player position
	/// through the static field.
	/// </summary>
	public static Vector3 pos;
	/// <summary>
	/// Ghost state: 0 is solid and 1 is ghosting. Entering ghost mode makes both colliders triggers
	/// and leaving it makes them solid again.
	/// </summary>
	public static int iIsAlpha;
	public static bool bAntiLaunch;
	public static bool bIsObservingObject;
	public static int GoalCount;
	public static string SwitchPlatform;
	/// <summary>
	/// Filled in Start by component order, so the index of each AudioSource below is fixed.
	/// </summary>
	public static AudioSource[] sounds;
	public static AudioSource jumpSound;
	public static AudioSource ghostinSound;
	public static AudioSource ghostoutSound;
	public static AudioSource talkSound;
	public static AudioSource nojuiceSound;
	public static AudioSource blipSound;
	public static AudioSource finalblipSound;
	public static AudioSource EnegryWellSound;
	public static AudioSource SwitchOnSound;
	public static bool ControllerPauseBool;
	public static bool KeyboardPauseBool;
	/// <summary>
	/// Static, so it survives scene loads. SpawnPosition moves the player to CheckPtPos when this
	/// is true, and every debug jump key clears it.
	/// </summary>
	public static bool CheckPt;
	public static Vector3 CheckPtPos; 
	
	private bool InfiniteGhost;
	
	/// <summary>
	/// Seconds of ghost time left, refilled to 10 every time Start runs.
	/// </summary>
	public static float iGhostCounter;
	/// <summary>
	/// Recomputed every frame from grounded, and also set by the trigger callbacks and when the
	/// counter runs out.
	/// </summary>
	private bool DisableGhosting;
	public static bool WinnerIsU;
	
	private Platformer2DUserControl myScript;
	private PlatformerCharacter2D myScript2;
	private BoxCollider2D collider1;
	private CircleCollider2D collider2;
	/// <summary>
	/// Compared with the loaded scene index in SpawnPosition to choose where the player enters.
	/// </summary>
	public static int PreviousRoom;
	// Use this for initialization
	void Start () 
	{
		// Makes sure time runs at normal speed when the scene starts.
		Time.timeScale = 1;
		iGhostCounter = 10f;
		
		// Statics keep their values across scene loads, so every flag is reset here on each load.
		iIsPlayerPaused = 0;
		iHasJumped = 0;
		iIsMoving = 0;
		iIsAlpha = 0;
		bIsColliding = false;
		bIsGhostColliding = false;
		bAntiLaunch = false;
		DisableGhosting = false;
		bIsObservingObject = false;
		InfiniteGhost = false;
		
		// Needs at least nine AudioSource components on this object, in this order; with fewer,
		// the indexing throws IndexOutOfRangeException.
		sounds = GetComponents <AudioSource>();
		jumpSound = sounds[0];
		ghostinSound = sounds[1];
		ghostoutSound = sounds[2];
		talkSound = sounds[3];
		nojuiceSound = sounds[4];
		blipSound = sounds[5];
		finalblipSound = sounds[6];
		EnegryWellSound = sounds[7];
		SwitchOnSound = sounds[8];
		GoalCount = 0;
		SwitchPlatform = System.String.Empty;
		WinnerIsU = false;
		SpawnPosition();
		
		// Autosaves the current scene index on entering any scene except 0, 19, 20 and 66 to 69,
		// so those scenes are never stored as the recent level.
		if (Application.loadedLevel != 0 && Application.loadedLevel != 19 && Application.loadedLevel != 20 && Application.loadedLevel != 66 && Application.loadedLevel != 67 && Application.loadedLevel != 68 && Application.loadedLevel != 69)
		{
			SaveData.save.Save();
		}
	}
	
	void SpawnPosition()
	{

		// The checkpoint is applied first, so a matching room pair below overwrites it, because
		// the later assignment wins.
		if (CheckPt == true)
		{
			transform.position = CheckPtPos;
		}

		// Each check maps a (previous room, current scene) pair to an entry point, all at y -5.2.
		// For example, arriving in scene 45 from room 46 puts the player at x -55.9 and calls
		// Flip.
		if (PreviousRoom == 46 && Application.loadedLevel == 45)
		{
			transform.position = new Vector3 (-55.9f, -5.2f, 0);
			GetComponent<PlatformerCharacter2D>().Flip();
		}

		// x -77.3 without Flip is used for 29→31, 47→44, 17→14, 28→29 and 49→47.
		if (PreviousRoom == 29 && Application.loadedLevel == 31)
		{
			transform.position = new Vector3 (-77.3f, -5.2f, 0);
		}

		if (PreviousRoom == 47 && Application.loadedLevel == 44)
		{
			transform.position = new Vector3 (-77.3f, -5.2f, 0);
		}

		// x -15 with Flip is used for 31→29 and 44→47, the reverse trips of two of the -77.3
		// pairs.
		if (PreviousRoom == 31 && Application.loadedLevel == 29)
		{
			transform.position = new Vector3 (-15f, -5.2f, 0);
			GetComponent<PlatformerCharacter2D>().Flip();
		}

		if (PreviousRoom == 44 && Application.loadedLevel == 47)
		{
			transform.position = new Vector3 (-15f, -5.2f, 0);
			GetComponent<PlatformerCharacter2D>().Flip();
		}

		// x -48 with Flip is used for 14→17, 29→28 and 47→49; the reverse trips arrive at -77.3
		// without Flip.
		if (PreviousRoom == 14 && Application.loadedLevel == 17)
		{
			transform.position = new Vector3 (-48f, -5.2f, 0);
			GetComponent<PlatformerCharacter2D>().Flip();
		}

		if (PreviousRoom == 29 && Application.loadedLevel == 28)
		{
			transform.position = new Vector3 (-48f, -5.2f, 0);
			GetComponent<PlatformerCharacter2D>().Flip();
		}

		if (PreviousRoom == 47 && Application.loadedLevel == 49)
		{
			transform.position = new Vector3 (-48f, -5.2f, 0);
			GetComponent<PlatformerCharacter2D>().Flip();
		}

		if (PreviousRoom == 17 && Application.loadedLevel == 14)
		{
			transform.position = new Vector3 (-77.3f, -5.2f, 0);
		}

		if (PreviousRoom == 28 && Application.loadedLevel == 29)
		{
			transform.position = new Vector3 (-77.3f, -5.2f, 0);
		}

		if (PreviousRoom == 49 && Application.loadedLevel == 47)
		{
			transform.position = new Vector3 (-77.3f, -5.2f, 0);
		}

		// x -37.6 with Flip is used for 17→18, 28→26 and 49→50; the reverse trips use x -81
		// without Flip.
		if (PreviousRoom == 17 && Application.loadedLevel == 18)
		{
			transform.position = new Vector3 (-37.6f, -5.2f, 0);
			GetComponent<PlatformerCharacter2D>().Flip();
		}

		if (PreviousRoom == 28 && Application.loadedLevel == 26)
		{
			transform.position = new Vector3 (-37.6f, -5.2f, 0);
			GetComponent<PlatformerCharacter2D>().Flip();
		}

		if (PreviousRoom == 49 && Application.loadedLevel == 50)
		{
			transform.position = new Vector3 (-37.6f, -5.2f, 0);
			GetComponent<PlatformerCharacter2D>().Flip();
		}

		if (PreviousRoom == 18 && Application.loadedLevel == 17)
		{
			transform.position = new Vector3 (-81f, -5.2f, 0);
		}

		if (PreviousRoom == 26 && Application.loadedLevel == 28)
		{
			transform.position = new Vector3 (-81f, -5.2f, 0);
		}

		if (PreviousRoom == 50 && Application.loadedLevel == 49)
		{
			transform.position = new Vector3 (-81f, -5.2f, 0);
		}
	}
		
	// Update is called once per frame
	void Update () {

		pos = transform.position;
		
		// The components are looked up again every frame rather than stored once in Start.
		myScript = GetComponent <Platformer2DUserControl>();

		myScript2 = GetComponent <PlatformerCharacter2D>();

		collider1 = GetComponent <BoxCollider2D>();

		
		collider2 = GetComponent <CircleCollider2D>();
		
		// Return toggles ghost mode only when there is time left, ghosting is not disabled, the
		// player is not paused, and the scene is not 4 or 5.
		if (Input.GetKeyDown (KeyCode.Return) && iGhostCounter > 0 && !DisableGhosting && iIsPlayerPaused == 0 && (Application.loadedLevel != 4) && (Application.loadedLevel != 5))
		{
			if (iIsAlpha == 0)
			{
				collider1.isTrigger = true;
				collider2.isTrigger = true;
				iIsAlpha = 1;
				GetComponent<Animator>().SetBool ("Ghosting", true);
				ghostinSound.Play();
			}
			
			else if(iIsAlpha ==1)
			{
				collider1.isTrigger = false;
				collider2.isTrigger = false;
				iIsAlpha = 0;
				GetComponent<Animator>().SetBool ("Ghosting", false);
				ghostoutSound.Play();
			}
		}
		
		// This only plays the sound, and only while the player is grounded and solid.
		if (myScript2.grounded && Input.GetKeyDown (KeyCode.Space) && iIsAlpha == 0)
		{
			jumpSound.Play();
		}
		
		// While ghosting, velocity is zeroed every frame so the player hangs in place, and the
		// counter drains by frame time. At timeScale 1 a full counter of 10 lasts ten seconds.
		// InfiniteGhost stops the drain.
		if(iIsAlpha == 1)//if when im ghosting
		{
			if (iGhostCounter > 0) // and counter not below 0
			{
				rigidbody2D.velocity = new Vector3 (0,0,0);
				
				if (!InfiniteGhost)
				{
					iGhostCounter -= Time.deltaTime;//count down
				}
			}
			else if(iGhostCounter <= 0)//if counter hit 0
			{
				// Clamped to exactly 0 so the equality test on the Ghost button further down
				// matches.
				iGhostCounter = 0;//set its cunter to 0
				collider1.isTrigger = false;
				collider2.isTrigger = false;
				iIsAlpha = 0;
				// A forced exit also disables ghosting, and unlike a manual exit it plays no
				// ghost-out sound.
				DisableGhosting = true;
				GetComponent<Animator>().SetBool ("Ghosting", false);
			}
		}
		
		// The same toggle for the "Ghost" input button, which has no exclusion for scenes 4 and 5.
		if (Input.GetButtonDown ("Ghost") && iGhostCounter > 0 && !DisableGhosting && iIsPlayerPaused == 0)
		{
			if (iIsAlpha == 0)
			{
				collider1.isTrigger = true;
				collider2.isTrigger = true;
				iIsAlpha = 1;
				ghostinSound.Play();
				GetComponent<Animator>().SetBool ("Ghosting", true);
			}
			
			else if(iIsAlpha ==1)
			{
				collider1.isTrigger = false;
				collider2.isTrigger = false;
				iIsAlpha = 0;
				ghostoutSound.Play();
				GetComponent<Animator>().SetBool ("Ghosting", false);
			}
		}
		
		// Pressing Ghost or Return while ghosting is disabled plays the no-juice sound; so does
		// pressing Ghost with the counter at 0.
		if (DisableGhosting && Input.GetButtonDown ("Ghost"))
		{
			nojuiceSound.Play();
		}
		else if (Input.GetButtonDown ("Ghost") && iGhostCounter == 0)
		{
			nojuiceSound.Play();
		}
		
		if (DisableGhosting && Input.GetKeyDown (KeyCode.Return))
		{
			nojuiceSound.Play();
		}
		
		if (myScript2.grounded && Input.GetButtonDown ("Jump") && iIsAlpha == 0)
		{
			jumpSound.Play();
		}
		
		//Pausing
		if (Application.loadedLevel != 0)
		{
			
			// If neither pause component is on, Escape opens the keyboard pause. If the keyboard
			// pause is on, Escape resets its menu fields to the top-level pause state, sets time
			// back to 1 and switches it off. Escape does nothing while the controller pause is on.
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				if (!GetComponent <KeyboardPause>().enabled && !GetComponent <ControllerPause>().enabled)
		       {
			      GetComponent <KeyboardPause>().enabled = true;
		       }
		  		else 
				if(GetComponent <KeyboardPause>().enabled)
				{
					GetComponent <KeyboardPause>().optionsScroll = 1;
					GetComponent <KeyboardPause>().menuScroll = 1;
					GetComponent <KeyboardPause>().optionMenu = false;
					GetComponent <KeyboardPause>().quitMenu = false;
					GetComponent <KeyboardPause>().restartMenu = false;
					GetComponent <KeyboardPause>().mainMenu = false;
					GetComponent <KeyboardPause>().pauseMenu = true;
					GetComponent <KeyboardPause>().pauseVisible = true;
					GetComponent <KeyboardPause>().paused = true;
					Time.timeScale = 1;
					GetComponent <KeyboardPause>().enabled = false;
		   
				}
			}
	  
	  	    // The same logic for the "Pause" button with ControllerPause, so whichever pause menu
	  	    // opened first blocks the other input.
	  	    if (Input.GetButtonDown ("Pause"))
		   {
			if (!GetComponent <KeyboardPause>().enabled && !GetComponent <ControllerPause>().enabled)
		       {
			      GetComponent <ControllerPause>().enabled = true;
		       }
		  		else 
				if(GetComponent <ControllerPause>().enabled)
				{
		
					GetComponent <ControllerPause>().optionsScroll = 1;
					GetComponent <ControllerPause>().menuScroll = 1;
					GetComponent <ControllerPause>().optionMenu = false;
					GetComponent <ControllerPause>().quitMenu = false;
					GetComponent <ControllerPause>().restartMenu = false;
					GetComponent <ControllerPause>().mainMenu = false;
					GetComponent <ControllerPause>().pauseMenu = true;
					GetComponent <ControllerPause>().pauseVisible = true;
					GetComponent <ControllerPause>().paused = true;
					Time.timeScale = 1;
					GetComponent <ControllerPause>().enabled = false;
		   
				}
			}
		}
		
		
		// Applied again every frame, so the movement components follow iIsPlayerPaused without any
		// other call.
		if (iIsPlayerPaused == 1)
		{
			myScript.enabled = false;
			myScript2.enabled = false;
		}
		
		else
		{
			myScript.enabled = true;
			myScript2.enabled = true;
		}
		
		// While TextBoxScript.TextBoxTrue is 1, the player is held still.
		if (TextBoxScript.TextBoxTrue == 1)
		{
			rigidbody2D.velocity = new Vector3 (0, 0, 0);

		}
		
		// The flags use exact zero tests, so any vertical speed, falling included, sets
		// iHasJumped.
		if (rigidbody2D.velocity.y != 0)
		{
			iHasJumped = 1;
		}
		
		else if (rigidbody2D.velocity.y == 0)
		{
			iHasJumped = 0;
		}
		
		if (rigidbody2D.velocity.x != 0)
		{
			iIsMoving = 1;
		}
		else if (rigidbody2D.velocity.x == 0)
		{
			iIsMoving = 0;
		}
		
		// This runs after the ghost inputs, so a toggle sees the value from the previous frame or
		// from the trigger callbacks. Standing on ground blocks ghosting.
		if (myScript2.grounded)
		{
			DisableGhosting = true;
		}		
		else if (!myScript2.grounded)
		{
			DisableGhosting = false;
		}
		
		
		// Either Alt key toggles unlimited ghost time and logs the new value.
		if (Input.GetKeyDown (KeyCode.RightAlt) || Input.GetKeyDown (KeyCode.LeftAlt))
		{
			if (!InfiniteGhost)
			{
				InfiniteGhost = true;
			}
			else if (InfiniteGhost)
			{
				InfiniteGhost = false;
			}
			Debug.Log (InfiniteGhost);
		}


		// Each debug key destroys the object named "Jukebox", clears the checkpoint so
		// SpawnPosition skips it, and loads a scene by build index. F1–F4 load 10–13, F5–F6 load
		// 23–24, F7–F11 load 36–40, F12 loads 42, Keypad1–3 load 59–61 and Keypad4 loads 64.
		if (Input.GetKeyDown (KeyCode.F1))
		{


			GameObject music = GameObject.Find("Jukebox");
			Destroy(music);
			CheckPt = false;
			Application.LoadLevel (10);
		}


		if (Input.GetKeyDown (KeyCode.F2))
		{
			
			
			GameObject music = GameObject.Find("Jukebox");
			Destroy(music);
			CheckPt = false;
			Application.LoadLevel (11);
		}

		
		if (Input.GetKeyDown (KeyCode.F3))
		{
			
			
			GameObject music = GameObject.Find("Jukebox");
			Destroy(music);
			CheckPt = false;
			Application.LoadLevel (12);
		}

		
		if (Input.GetKeyDown (KeyCode.F4))
		{
			
			
			GameObject music = GameObject.Find("Jukebox");
			Destroy(music);
			CheckPt = false;
			Application.LoadLevel (13);
		}


		if (Input.GetKeyDown (KeyCode.F5))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (23);
		}

		if (Input.GetKeyDown (KeyCode.F6))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (24);
		}


		if (Input.GetKeyDown (KeyCode.F7))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (36);
		}


		if (Input.GetKeyDown (KeyCode.F8))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (37);
		}


		if (Input.GetKeyDown (KeyCode.F9))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (38);
		}


		if (Input.GetKeyDown (KeyCode.F10))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (39);
		}


		if (Input.GetKeyDown (KeyCode.F11))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (40);
		}


		if (Input.GetKeyDown (KeyCode.F12))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (42);
		}

		if (Input.GetKeyDown (KeyCode.Keypad1))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (59);
		}

		if (Input.GetKeyDown (KeyCode.Keypad2))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (60);
		}

		if (Input.GetKeyDown (KeyCode.Keypad3))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (61);
		}


		if (Input.GetKeyDown (KeyCode.Keypad4))
		{
			GameObject music = GameObject.Find("Jukebox");
			Destroy (music);
			CheckPt = false;
			Application.LoadLevel (64);
		}

	}
	
	/// <summary>
	/// Touching "Ground" while ghosting forces the player solid, disables ghosting and plays the
	/// no-juice sound. Overlapping a "Door" clears DisableGhosting on each physics step.
	/// </summary>
	void OnTriggerStay2D(Collider2D coll)
	{
		
		if(coll.gameObject.tag == "Ground" && iIsAlpha == 1)
		{
			collider1.isTrigger = false;
			collider2.isTrigger = false;
			iIsAlpha = 0;
			DisableGhosting = true;
			GetComponent<Animator>().SetBool ("Ghosting", false);
			nojuiceSound.Play();
		}
		
		if(coll.gameObject.tag == "Door")
		{
			DisableGhosting = false;
		}
		
	}
	
	/// <summary>
	/// Leaving any trigger, whatever its tag, re-enables ghosting and clears bIsObservingObject.
	/// </summary>
	void OnTriggerExit2D(Collider2D coll)
	{
		DisableGhosting = false;
		bIsObservingObject = false;
	}
}
