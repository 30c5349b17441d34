using UnityEngine;

public class ControllerPause : MonoBehaviour {
	/// <summary> Determines if the user is on the Quit menu.</summary>
	public bool quitMenu;
	/// <summary> Determines if the user is on the Pause menu.</summary>
	public bool pauseMenu;
	/// <summary> Determines if the user is on the Restart menu.</summary>
	public bool restartMenu;
	/// <summary> Determines if the user is on the Main menu.</summary>
	public bool mainMenu;
	/// <summary> Determines whether the game is paused.</summary>
	public bool paused;
	/// <summary> Determines if the user is on the Options menu.</summary>
	public bool optionMenu;
	/// <summary> Determines whether the menu should be visible.</summary>
	public bool pauseVisible;

	/// <summary> Selector scrolling in Options menu.</summary>
	public float optionsScroll;
	/// <summary> Selector scrolling in Restart menu.</summary>
	public float restartScroll;	
	/// <summary> Selector scrolling in Main menu.</summary>
	public float mainMenuScroll;
	
	/// <summary> Gets the level of scroll for the Pause menu.</summary>
	/// <remarks> Selector scrolling in the Pause menu.</remarks>
	public float menuScroll = 1;
	/// <summary> Gets the level of scroll for the Quit menu.</summary>
	/// <remarks> Selector scrolling in the the Quit menu.</remarks>
	public float quitScroll = 1;

	/// <summary> Rectangle for the Resume button. Used for placement in the GUI.</summary>
	public Rect resume = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the Restart button. Used for placement in the GUI.</summary>
	public Rect restart = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the Howtoplay button. Used for placement in the GUi.</summary>
	public Rect howtoplay = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the Options button. Used for placement in the GUI.</summary>
	public Rect options = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the Mainmenu button. Used for placement in the GUI.</summary>
	public Rect mainmenu = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the Credits button. Used for placement in the GUI.</summary>
	public Rect creditsmenu = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the No button. Used for placement in the GUI.</summary>
	public Rect restartNo = new Rect(0, 0, 0, 0);
	/// <summary> Rectangle for the Yes button. Used for placement in the GUI.</summary>
	public Rect restartYes = new Rect(0, 0, 0, 0);
	/// <summary> Rectangle for the No button. Used for placement in the GUI.</summary>
	public Rect mainmenuNo = new Rect(0, 0, 0, 0);
	/// <summary> Rectangle for the Yes button. Used for placement in the GUI.</summary>
	public Rect mainmenuYes = new Rect(0, 0, 0, 0);
	/// <summary> Rectangle for the Quitgame button. Used for placement in the GUI.</summary>
	public Rect quitgame = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the No button. Used for placement in the GUI.</summary>
	public Rect quitNo = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the Yes button. Used for placement in the GUI.</summary>
	public Rect quitYes = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the music On button. Used for placement in the GUI.</summary>
	public Rect optionMusicOn = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the SFX On button. Used for placement in the GUI.</summary>
	public Rect optionSFXOn = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the music Off button. Used for placement in the GUI.</summary>
	public Rect optionMusicOff = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the SFX Off button. Used for placement in the GUI.</summary>
	public Rect optionSFXOff = new Rect (0, 0, 0, 0);
	/// <summary> Rectangle for the Exit button. Used for placement in the GUI.</summary>
	public Rect exitoption = new Rect (0, 0, 0, 0);

	/// <summary> Style for buttons in restart menu.</summary>
	public GUIStyle restartStyle = new GUIStyle ();
	/// <summary> Style for buttons in restart menu.</summary>
	public GUIStyle restartYesStyle = new GUIStyle ();
	/// <summary> Style for buttons in restart menu.</summary>
	public GUIStyle restartNoStyle = new GUIStyle ();
	/// <summary> Style for buttons in main menu confirmation.</summary>
	public GUIStyle mainmenuStyle = new GUIStyle ();
	/// <summary> Style for buttons in main menu confirmation.</summary>
	public GUIStyle mainmenuYesStyle = new GUIStyle ();
	/// <summary> Style for buttons in main menu confirmation.</summary>
	public GUIStyle mainmenuNoStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Pause menu.</summary>
	public GUIStyle resumeStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Pause menu.</summary>
	public GUIStyle quitStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Pause menu.</summary>
	public GUIStyle menuStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Pause menu.</summary>
	public GUIStyle howStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Pause menu.</summary>
	public GUIStyle pauseStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Pause menu.</summary>
	public GUIStyle optionsStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Quit menu.</summary>
	public GUIStyle quitYesStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Quit menu.</summary>
	public GUIStyle quitNoStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Options menu.</summary>
	public GUIStyle optionMusicOnStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Options menu.</summary>
	public GUIStyle optionSFXOnStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Options menu.</summary>
	public GUIStyle optionMusicOffStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Options menu.</summary>
	public GUIStyle optionSFXOffStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Options menu.</summary>
	public GUIStyle exitoptionStyle = new GUIStyle ();
	/// <summary> Style used on buttons on the Pause menu.</summary>
	public GUIStyle creditsoptionStyle = new GUIStyle ();


	static bool onSFXOff = true;
	static bool onMusicOff = true;
	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetAxis("Y axis") == 1f || Input.GetAxis("7th axis") == 1f || Input.GetAxis("5th axis") == 1f)
		{
			if(pauseMenu)
				menuScroll--;
			if(quitMenu)
				quitScroll--;
			if(optionMenu)
				optionsScroll--;
			if(restartMenu)
				restartScroll--;
			if(mainMenu)
				mainMenuScroll--;
		}

		if(Input.GetAxis("Y axis") == -1f || Input.GetAxis("7th axis") == -1f || Input.GetAxis("5th axis") == -1f) 
		{
			if(pauseMenu)
				menuScroll++;
			if(quitMenu)
				quitScroll++;
			if(optionMenu)
				optionsScroll++;
			if(restartMenu)
				restartScroll++;
			if(mainMenu)
				mainMenuScroll++;
		}

		if(quitScroll > 17)
			quitScroll = 0;
		if(quitScroll < 0)
			quitScroll = 17;
		if(restartScroll > 17)
			restartScroll = 0;
		if(restartScroll < 0)
			restartScroll = 17;
		if(mainMenuScroll > 17)
			mainMenuScroll = 0;
		if(mainMenuScroll < 0)
			mainMenuScroll = 17;

		if(optionsScroll > 26)
			optionsScroll = 0;
		if(optionsScroll < 0)
			optionsScroll = 26;

		if(quitScroll <= 9)
			quitNoStyle.fontSize = 40;
		else
			quitNoStyle.fontSize = 30;

		if(quitScroll > 9)
			quitYesStyle.fontSize = 40;
		else
			quitYesStyle.fontSize = 30;

		if(restartScroll <= 9)
			restartNoStyle.fontSize = 40;
		else
			restartNoStyle.fontSize = 30;
		
		if(restartScroll > 9)
			restartYesStyle.fontSize = 40;
		else
			restartYesStyle.fontSize = 30;

		if(menuScroll > 62)
			menuScroll = 0;
		if(menuScroll < 0)
			menuScroll = 62;

		if(menuScroll <= 8 && menuScroll >= 0)
			resumeStyle.fontSize = 40;
		else
			resumeStyle.fontSize = 30;

		if(menuScroll <= 17 && menuScroll >= 9)
			restartStyle.fontSize = 40;
		else
			restartStyle.fontSize = 30;

		if(menuScroll <= 26 && menuScroll >= 18)
			howStyle.fontSize = 40;
		else
			howStyle.fontSize = 30;

		if(menuScroll <= 35 && menuScroll >= 27)
			optionsStyle.fontSize = 40;
		else
			optionsStyle.fontSize = 30;

		if(menuScroll <= 44 && menuScroll >= 36)
			menuStyle.fontSize = 40;
		else
			menuStyle.fontSize = 30;

		if(menuScroll <= 53 && menuScroll >= 45)
			creditsoptionStyle.fontSize = 40;
		else
			creditsoptionStyle.fontSize = 30;

		if(menuScroll <= 62 && menuScroll >= 54)
			quitStyle.fontSize = 40;
		else
			quitStyle.fontSize = 30;

		if(optionsScroll <= 8 && optionsScroll >= 0)
		{
			if(onMusicOff)
			{
				optionMusicOnStyle.fontSize = 40;
				optionMusicOffStyle.fontSize = -1;
			}
			else
			{
				optionMusicOnStyle.fontSize = -1;
				optionMusicOffStyle.fontSize = 40;
			}
		}
		if(optionsScroll > 8)
		{
			if(onMusicOff)
			{
				optionMusicOnStyle.fontSize = 30;
				optionMusicOffStyle.fontSize = -1;
			}
			else
			{
				optionMusicOnStyle.fontSize = -1;
				optionMusicOffStyle.fontSize = 30;
			}
		}

		if(optionsScroll <= 17 && optionsScroll >= 9)
		{
			if(onSFXOff)
			{
				optionSFXOnStyle.fontSize = 40;
				optionSFXOffStyle.fontSize = -1;
			}
			else
			{
				optionSFXOnStyle.fontSize = -1;
				optionSFXOffStyle.fontSize = 40;
			}
		}
		if(optionsScroll > 17 || optionsScroll < 9)
		{
			if(onSFXOff)
			{
				optionSFXOnStyle.fontSize = 30;
				optionSFXOffStyle.fontSize = -1;
			}
			else
			{
				optionSFXOnStyle.fontSize = -1;
				optionSFXOffStyle.fontSize = 30;
			}
		}

		if(optionsScroll <= 26 && optionsScroll >= 18)
			exitoptionStyle.fontSize = 40;
		else
			exitoptionStyle.fontSize = 30;

		if(quitScroll <= 18 && quitScroll >= 9)
			quitYesStyle.fontSize = 40;
		else
			quitYesStyle.fontSize = 30;

		if(quitScroll <= 8 && quitScroll >= 0)
			quitNoStyle.fontSize = 40;
		else
			quitNoStyle.fontSize = 30;

		if(mainMenuScroll <= 18 && mainMenuScroll >= 9)
			mainmenuYesStyle.fontSize = 40;
		else
			mainmenuYesStyle.fontSize = 30;
		
		if(mainMenuScroll <= 8 && mainMenuScroll >= 0)
			mainmenuNoStyle.fontSize = 40;
		else
			mainmenuNoStyle.fontSize = 30;
		vControllerPause();

		if (Application.loadedLevel > 0)
		if(Time.timeScale == 0)
			Controls ();
	}

	void vControllerPause()
	{
		if (Input.GetButtonDown("Pause")) 
		{
			if(paused)
			{
				optionsScroll = 0;
				if(quitMenu)
					quitScroll = 1;
				paused = false;
			}
			else
			{
				paused = true;
				pauseVisible = true;
				pauseMenu = true;
			}
		}
		if(paused)
			Time.timeScale = 0;
		else
			Time.timeScale = 1;
	}

	void Controls()
		{

		if (Input.GetButtonDown("PauseMenuConfirm")) 
			{
			if(quitMenu)
			{
				if(quitNoStyle.fontSize == 40)
				{
					quitScroll = 1;
					menuScroll = 1;
					quitMenu = false;
					paused = true;
					pauseMenu = true;
					pauseVisible = true;
					
				}
				if(quitYesStyle.fontSize == 40)
				{	
					Application.Quit();
				}
			}
			else if (restartMenu) {
				if(restartNoStyle.fontSize == 40)
				{
					optionsScroll = 1;
					menuScroll = 1;
					paused = true;
					pauseMenu = true;
					pauseVisible = true;
					restartMenu = false;
				}
				if(restartYesStyle.fontSize == 40)
				{
					menuScroll = 1;
					Application.LoadLevel(Application.loadedLevel);
				}
			}
			else if(mainMenu)
			{
				if(mainmenuNoStyle.fontSize == 40)
				{
					menuScroll = 0;
					mainMenuScroll = 1;
					paused = true;
					pauseMenu = true;
					pauseVisible = true;
					mainMenu = false;
				}
				if(mainmenuYesStyle.fontSize == 40)
				{
					if(GameObject.Find("Jukebox") != null)
					{
						GameObject jukebox = GameObject.Find("Jukebox");
						Destroy(jukebox);
					}
					paused = false;
					PlayerMainScript.CheckPt = false;
					Time.timeScale = 1;
					Application.LoadLevel(0);
				}
			}
			else if(pauseMenu)
			{
				if(resumeStyle.fontSize == 40)
				{
					GetComponent<ControllerPause>().enabled = false;
					Time.timeScale = 1;
				}
				if(restartStyle.fontSize == 40)
				{
					restartScroll = 1;
					menuScroll = 0;
					pauseMenu = false;
					pauseVisible = false;
					restartMenu = true;
				}
				if(howStyle.fontSize == 40)
				{
					menuScroll = 1;
					paused = false;
					PlayerMainScript.CheckPt = false;
					Application.LoadLevel(19);
				}
				if(creditsoptionStyle.fontSize == 40)
				{
					menuScroll = 1;
					paused = false;
					PlayerMainScript.CheckPt = false;
					Application.LoadLevel(20);
				}
				if(optionsStyle.fontSize == 40)
				{
					optionsScroll = 0;
					pauseMenu = false;
					pauseVisible = false;
					optionMenu = true;
				}
			}
			else if(optionMenu)
			{
				if(optionSFXOnStyle.fontSize != -1)
				{
					if(optionMusicOnStyle.fontSize == 40)
					{
					onMusicOff = false;
					if(GameObject.Find("Jukebox") != null)
						GameObject.Find("Jukebox").GetComponent<AudioSource>().enabled = false;
					}
					if(optionMusicOffStyle.fontSize == 40)
					{
					onMusicOff = true;
					if(GameObject.Find("Jukebox") != null)
						GameObject.Find("Jukebox").GetComponent<AudioSource>().enabled = true;
					}
				}
				if(optionSFXOnStyle.fontSize == 40)
				{
					onMusicOff = false;
					if(GameObject.Find("Jukebox") != null)
						GameObject.Find("Jukebox").GetComponent<AudioSource>().enabled = false;
					onSFXOff = false;
					AudioListener.volume = 0;
				}
				if(optionSFXOffStyle.fontSize == 40)
				{
					onMusicOff = true;
					if(GameObject.Find("Jukebox") != null)
						GameObject.Find("Jukebox").GetComponent<AudioSource>().enabled = true;
					onSFXOff = true;
					AudioListener.volume = 1;
				}
				if(exitoptionStyle.fontSize == 40)
				{	
					optionsScroll = 1;
					menuScroll = 1;
					optionMenu = false;
					paused = true;
					pauseMenu = true;
					pauseVisible = true;
				}
			}
			if (menuStyle.fontSize == 40)
				{	
					mainMenuScroll = 0;
					menuScroll = 0;
					pauseMenu = false;
					pauseVisible = false;
					mainMenu = true;
				}
				if(quitStyle.fontSize == 40)
				{
					quitScroll = 1;
					menuScroll = 1;
					pauseMenu = false;
					pauseVisible = false;
					quitMenu = true;
				}
			}
		}
		
	void OnGUI ()
	{
		resume = new Rect (Screen.width/4+10, Screen.height/4 + 0*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		restart = new Rect (Screen.width/4+10, Screen.height/4 + 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		howtoplay = new Rect (Screen.width/4+10, Screen.height/4 + 2*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		options = new Rect (Screen.width/4+10, Screen.height/4 + 3*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		mainmenu = new Rect (Screen.width/4+10, Screen.height/4 + 4*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		mainmenuNo = new Rect (Screen.width/4+10, Screen.height/4 + 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		mainmenuYes = new Rect (Screen.width/4+10, Screen.height/4 + 2*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		creditsmenu = new Rect (Screen.width/4+10, Screen.height/4 + 5*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		quitgame = new Rect (Screen.width/4+10, Screen.height/4 + 6*Screen.height/10+10, Screen.width/2-20, Screen.height/10);

		quitNo = new Rect (Screen.width/4+10, Screen.height/4 + 0*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		quitYes = new Rect (Screen.width/4+10, Screen.height/4 + 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10);

		restartNo = new Rect (Screen.width/4+10, Screen.height/4 + 0*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		restartYes = new Rect (Screen.width/4+10, Screen.height/4 + 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10);

		optionMusicOn = new Rect (Screen.width/5, Screen.height/4 + 0*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		optionSFXOn = new Rect (Screen.width/4, Screen.height/4 + 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10);

		optionMusicOff = new Rect (Screen.width/5, Screen.height/4 + 0*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		optionSFXOff = new Rect (Screen.width/4, Screen.height/4 + 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		exitoption = new Rect (Screen.width/4+10, Screen.height/4 + 2*Screen.height/10+10, Screen.width/2-20, Screen.height/10);
		if(Application.loadedLevel > 0)
		{

			if(pauseVisible)
			{
				GUI.Box (new Rect (0, 0, Screen.width/1, Screen.height/1), string.Empty);
			
				GUI.Box (new Rect (Screen.width/4+10, Screen.height/4 - 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10), "PAUSED", pauseStyle);
				if (GUI.Button (resume, "RESUME GAME", resumeStyle)) 
				{}
				if (GUI.Button (restart, "RESTART LEVEL", restartStyle)) 
				{}
				if(GUI.Button (howtoplay, "HOW TO PLAY", howStyle))
				{}
				if (GUI.Button (options, "OPTIONS", optionsStyle)) 
				{}
				if (GUI.Button (mainmenu, "MAIN MENU", menuStyle)) 
				{}
				if (GUI.Button (quitgame, "QUIT GAME", quitStyle)) 
				{}
				if (GUI.Button (creditsmenu, "CREDITS", creditsoptionStyle)) 
				{}
			}
			if(optionMenu)
			{
				GUI.Box (new Rect (0, 0, Screen.width/1, Screen.height/1), string.Empty);
			
				GUI.Box (new Rect (Screen.width/4+10, Screen.height/4 - 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10), "OPTIONS", pauseStyle);

				GUI.Box (new Rect (Screen.width/6, Screen.height/4 + 0*Screen.height/10+10, Screen.width/2-20, Screen.height/10), "MUSIC:", pauseStyle);
				GUI.Box (new Rect (Screen.width/6, Screen.height/4 + 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10), "MUSIC & SFX:", pauseStyle);





				if (GUI.Button (optionMusicOn, "ON", optionMusicOnStyle)) 
				{}
				if(GUI.Button (optionSFXOn, "ON", optionSFXOnStyle))
				{}
				
				if (GUI.Button (optionMusicOff, "OFF", optionMusicOffStyle)) 
				{}
				if(GUI.Button (optionSFXOff, "OFF", optionSFXOffStyle))
				{}

				if(GUI.Button (exitoption, "EXIT OPTIONS", exitoptionStyle))
				{}
			}
			if(quitMenu)
			{
				GUI.Box (new Rect (0, 0, Screen.width/1, Screen.height/1), string.Empty);
				
				GUI.Box (new Rect (Screen.width/4+10, Screen.height/4 - 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10), "ARE YOU SURE YOU WANT TO QUIT?", pauseStyle);
				if (GUI.Button (quitNo, "NO", quitNoStyle)) 
				{}
				if(GUI.Button (quitYes, "YES", quitYesStyle))
				{}
			}
			if (restartMenu) 
			{
				GUI.Box (new Rect (0, 0, Screen.width/1, Screen.height/1), string.Empty);

								GUI.Box (new Rect (Screen.width / 4 + 10, Screen.height / 4 - 1 * Screen.height / 10 + 10, Screen.width / 2 - 20, Screen.height / 10), "ARE YOU SURE YOU WANT TO RESTART?", pauseStyle);
				if (GUI.Button (restartNo, "NO", restartNoStyle)) {
				}
				if (GUI.Button (restartYes, "YES", restartYesStyle)) {
				}
		
						
			}
			if(mainMenu)
			{
				GUI.Box (new Rect (0, 0, Screen.width/1, Screen.height/1), string.Empty);
				
				GUI.Box (new Rect (Screen.width/4+10, Screen.height/4 - 1*Screen.height/10+10, Screen.width/2-20, Screen.height/10), "ARE YOU SURE YOU WANT TO", pauseStyle);
				GUI.Box (new Rect (Screen.width/4+10, Screen.height/4 - 0*Screen.height/10+10, Screen.width/2-20, Screen.height/10), "RETURN TO THE MAIN MENU?", pauseStyle);
				if (GUI.Button (mainmenuNo, "NO", mainmenuNoStyle)) 
				{}
				if(GUI.Button (mainmenuYes, "YES", mainmenuYesStyle))
				{}
			}
		}
	}
}
