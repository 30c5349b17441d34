using UnityEngine;

public class KeyboardPause : MonoBehaviour {
	public bool quitMenu = false;
	public bool pauseMenu = false;
	public bool restartMenu = false;
	public bool mainMenu = false;
	public bool paused = false;
	public bool optionMenu = false;
	public bool pauseVisible = false;
	public float optionsScroll = 0f;
	public float restartScroll = 0f;
	public float mainMenuScroll = 0f;	
	//menuscroll for pause screen
	public float menuScroll = 1.0f;
	public float quitScroll = 1.0f;
	//GUI general rectangles
	public Rect resume = new Rect(0,0,0,0);
	public Rect restart = new Rect(0,0,0,0);
	public Rect howtoplay = new Rect(0,0,0,0);
	public Rect options = new Rect(0,0,0,0);
	public Rect mainmenu = new Rect(0,0,0,0);
	public Rect creditsmenu = new Rect(0,0,0,0);
	//scrolling selection rectangles
	public Rect restartNo = new Rect(0,0,0,0);
	public Rect restartYes = new Rect(0,0,0,0);
	public Rect mainmenuNo = new Rect(0,0,0,0);
	public Rect mainmenuYes = new Rect(0,0,0,0);
	public Rect quitgame = new Rect(0,0,0,0);
	public Rect quitNo = new Rect(0,0,0,0);
	public Rect quitYes = new Rect(0,0,0,0);
	public Rect optionMusicOn = new Rect(0,0,0,0);
	public Rect optionSFXOn = new Rect(0,0,0,0);
	public Rect optionMusicOff = new Rect(0,0,0,0);
	public Rect optionSFXOff = new Rect(0,0,0,0);
	public Rect exitoption = new Rect(0,0,0,0);
	//GUI General Styles
	public GUIStyle restartStyle = new GUIStyle();
	public GUIStyle restartYesStyle = new GUIStyle();
	public GUIStyle restartNoStyle = new GUIStyle();
	public GUIStyle mainmenuStyle = new GUIStyle();
	public GUIStyle mainmenuYesStyle = new GUIStyle();
	public GUIStyle mainmenuNoStyle = new GUIStyle();
	public GUIStyle resumeStyle = new GUIStyle();
	public GUIStyle quitStyle = new GUIStyle();
	public GUIStyle menuStyle = new GUIStyle();
	public GUIStyle howStyle = new GUIStyle();
	public GUIStyle pauseStyle = new GUIStyle();
	public GUIStyle optionsStyle = new GUIStyle();
	public GUIStyle quitYesStyle = new GUIStyle();
	public GUIStyle quitNoStyle = new GUIStyle();
	public GUIStyle optionMusicOnStyle = new GUIStyle();
	public GUIStyle optionSFXOnStyle = new GUIStyle();
	public GUIStyle optionMusicOffStyle = new GUIStyle();
	public GUIStyle optionSFXOffStyle = new GUIStyle();
	public GUIStyle exitoptionStyle = new GUIStyle();
	public GUIStyle creditsoptionStyle = new GUIStyle();
	static bool onSFXOff = true;
	static bool onMusicOff = true;
		
	void Start () {		
		Time.timeScale = 1;
	}
	//constant updates
	void Update () {
		
		
		//checking if the button is actually selectable
		//SFX BUTTONS FOR OPTIONS SCREEN
		if(optionsScroll == 2){
			//change the font size of the options screen buttons for SFX
			if(onSFXOff == true){
				optionSFXOnStyle.fontSize = 40;
				optionSFXOffStyle.fontSize = -1;
			}else{
				optionSFXOnStyle.fontSize = -1;
					optionSFXOffStyle.fontSize = 40;
			}
		}
		if(optionsScroll != 2){
			//change the font size of the options screen buttons for SFX
			if(onSFXOff == true){
				optionSFXOnStyle.fontSize = 30; 
				optionSFXOffStyle.fontSize = -1;
			}else{
				optionSFXOnStyle.fontSize = -1; 
				optionSFXOffStyle.fontSize = 30;
			}
		}
		//MUSIC BUTTONS FOR OPTIONS SCREEN
		if(optionsScroll == 1){
			//change the font size of the options screen buttons for MUSIC
			if(onMusicOff == true){
				optionMusicOnStyle.fontSize = 40; 
				optionMusicOffStyle.fontSize = -1;
			}else{
				optionMusicOnStyle.fontSize = -1; 
				optionMusicOffStyle.fontSize = 40;
			}
			
			
		}
		if(optionsScroll != 1){
			//change the font size of the options screen buttons for MUSIC
			if(onMusicOff == true){
				optionMusicOnStyle.fontSize = 30; 
				optionMusicOffStyle.fontSize = -1;
			}else{
				optionMusicOnStyle.fontSize = -1; 
				optionMusicOffStyle.fontSize = 30;
			}
		}
		
		
		
		//detection to ensure that the game pauses
		if(pauseMenu == true){
			paused = true;
		}
		//pause menu scroll down (testing)
		if(Input.GetKeyDown(KeyCode.S)) {
			if(pauseMenu == true){
				menuScroll = menuScroll + 1;
			}
			if(quitMenu == true){
				quitScroll = quitScroll + 1;
			}
			if(optionMenu == true){
				optionsScroll = optionsScroll + 1;
			}
			if(restartMenu == true){
				restartScroll = restartScroll + 1;
			}
			if(mainMenu == true){
				mainMenuScroll = mainMenuScroll + 1;
			}
		//pause menu scroll up (testing)
		}
		if(Input.GetKeyDown(KeyCode.W)) {
			if(pauseMenu == true){
				menuScroll = menuScroll - 1;
			}
			if(quitMenu == true){
				quitScroll = quitScroll - 1;
			}
			if(optionMenu == true){
				optionsScroll = optionsScroll - 1;
			}
			if(restartMenu == true){
				restartScroll = restartScroll - 1;
			}
			if(mainMenu == true){
				mainMenuScroll = mainMenuScroll - 1;
			}
		}
		//if needed this is a lazy clamp function
		if(quitScroll > 2f){
			quitScroll = 1f;
		}
		if(quitScroll < 1f){
			quitScroll = 2f;
		}
		if(mainMenuScroll > 2f){
			mainMenuScroll = 1f;
		}
		if(mainMenuScroll < 1f){
			mainMenuScroll = 2f;
		}
		if(restartScroll > 2f){
			restartScroll = 1f;
		}
		if(restartScroll < 1f){
			restartScroll = 2f;
		}
		if(optionsScroll > 3f){
			optionsScroll = 0f;
		}
		if(optionsScroll < 0f){
			optionsScroll = 3f;
		}
		
		//quit menu font sizes
		if(quitScroll == 1){
			quitNoStyle.fontSize = 40;
		}else{
			quitNoStyle.fontSize = 30;
		}
		
		if(quitScroll == 2){
			quitYesStyle.fontSize = 40;
		}else{
			quitYesStyle.fontSize = 30;
		}
		
		//main menu font sizes
		if(mainMenuScroll == 1){
			mainmenuNoStyle.fontSize = 40;
		}else{
			mainmenuNoStyle.fontSize = 30;
		}
		
		if(mainMenuScroll == 2){
			mainmenuYesStyle.fontSize = 40;
		}else{
			mainmenuYesStyle.fontSize = 30;
		}
		
		//restart font sizes
		if(restartScroll == 1){
			restartNoStyle.fontSize = 40;
		}else{
			restartNoStyle.fontSize = 30;
		}
		
		if(restartScroll == 2){
			restartYesStyle.fontSize = 40;
		}else{
			restartYesStyle.fontSize = 30;
		}
		
		//menu font sizes
		if(menuScroll > 7f){
			menuScroll = 0f;
		}
		
		if(menuScroll < 0f){
			menuScroll = 7f;
		}
		
		if(menuScroll == 1){
			resumeStyle.fontSize = 40;
		}else{
			resumeStyle.fontSize = 30;
		}
		
		if(menuScroll == 2){
			restartStyle.fontSize = 40;
		}else{
			restartStyle.fontSize = 30;
		}
		
		if(menuScroll == 3){
			howStyle.fontSize = 40;
		}else{
			howStyle.fontSize = 30;
		}
		
		if(menuScroll == 4){
			optionsStyle.fontSize = 40;
		}else{
			optionsStyle.fontSize = 30;
		}
		
		if(menuScroll == 5){
			menuStyle.fontSize = 40;
		}else{
			menuStyle.fontSize = 30;
		}
		if(menuScroll == 6){
			creditsoptionStyle.fontSize = 40;
		}else{
			creditsoptionStyle.fontSize = 30;
		}
		
		
		
		if(menuScroll == 7){
			quitStyle.fontSize = 40;
		}else{
			quitStyle.fontSize = 30;
		}
		//Options Menu Font Sizes
		if(optionsScroll == 3){
			exitoptionStyle.fontSize = 40;
		}else{
			exitoptionStyle.fontSize = 30;
		}
		//callable functions for keyboard enter
		KeyPause();
		//if not on the starting scene give the player keyboard control of the pause menu
		if(Application.loadedLevel > 0 && Time.timeScale == 0){
		Controls();
		}
	}
	
	void KeyPause(){
		//using the getkeydown function
		if(Input.GetKeyDown(KeyCode.Escape)) {
			//if pause menu is up two inceptions of the Esc button disable the menu
			if(paused){
				optionsScroll = 1f;
				if(quitMenu == true){
					quitScroll = 1;
				}
				paused = false;
			//if not(else) enable the pause menu
			}else{
				paused = true;
				pauseVisible = true;
				pauseMenu = true;
			}
		}
		//enable or disable time
		if(paused){
			Time.timeScale = 0;
		}else{
			Time.timeScale = 1;
		}
	}
	//function to enable keyboard driven control for pause menu
	void Controls(){
		//works like keyreturn function in that is uses getkeydown to enable selecting through Return (Enter)
		//quit, resume, restart + mainmenu, how to play, options, QUIT
		if(Input.GetKeyDown(KeyCode.Return)){ 
			if(quitMenu){
				//return to the pause menu for every enter call during quit screen
				if(quitNoStyle.fontSize == 40){ 
					optionsScroll = 1f;
					menuScroll = 1;//resumestyle = 40
					optionMenu = false;
					quitMenu = false;
					paused = true;
					pauseMenu = true;
					pauseVisible = true;
				}
				//yes is the option (quittin
				if(quitYesStyle.fontSize == 40){
					Application.Quit();
				}
			}
			if(restartMenu){
				//return to the pause menu for every enter call during restart screen
				if(restartNoStyle.fontSize == 40){
					optionsScroll = 1f;
					menuScroll = 1;//resumestyle = 40
					optionMenu = false;
					paused = true;
					pauseMenu = true;
					pauseVisible = true;
					restartMenu = false;
				}
				//restart initiated
				if(restartYesStyle.fontSize == 40){
					menuScroll = 1;//resumestyle = 40
					GetComponent<KeyboardPause>().enabled = false;
					Application.LoadLevel(Application.loadedLevel);
				}
			}
			if(mainMenu){
				//return to the pause menu for every enter call during main menu screen
				if(mainmenuNoStyle.fontSize == 40){
					optionsScroll = 1f;
					mainMenuScroll = 1;
					menuScroll = 1;//resumestyle = 40
					paused = true;
					pauseMenu = true;
					pauseVisible = true;
					mainMenu = false;
				}
				//return to the main menu initiated
				if(mainmenuYesStyle.fontSize == 40){
					//destories the jukebox on ActualMenu upon returning to the main menu so that there overlapping of music doesn't occur
					if(GameObject.Find("Jukebox") != null){
							GameObject Jukebox = GameObject.Find("Jukebox");
							Destroy(Jukebox);	
					}
					
					paused = false;
					//sets the checkpoint back to false so that if the player goes back to the main menu their checkpoint will be reset (this checkpoint is for rolling back deaths)
					PlayerMainScript.CheckPt = false;
					Time.timeScale = 1;
					//loads the main menu
					Application.LoadLevel(0);
				}
			}
			if(pauseMenu){
				//the below code relies on temporarily enabling and disabling the pause menu to simulate the fact that the game is paused
				//resume button
				if(resumeStyle.fontSize == 40){
					menuScroll = 1;
					GetComponent<KeyboardPause>().enabled = false;
					Time.timeScale = 1;
				}		
				//restart button
				if(restartStyle.fontSize == 40){
					restartScroll = 1f;
					menuScroll = 0f;
					pauseMenu = false;
					pauseVisible = false;
					restartMenu = true;
				}
				//how to play button
				if(howStyle.fontSize == 40){
					menuScroll = 1f;
					paused = false;
					//recalibrates the checkpoint to false (rolling back deaths neat little add on to the mechanics)
					PlayerMainScript.CheckPt = false;
					//loads the how to play screen
					Application.LoadLevel(19); 
				}
				//credits
				if(creditsoptionStyle.fontSize == 40){
					menuScroll = 1f;
					paused = false;
					//recalibrates the checkpoint to false (rolling back deaths neat little add on to the mechanics)
					PlayerMainScript.CheckPt = false;
					//loads the credits screen
					Application.LoadLevel(20); 
				}
				//options
				if(optionsStyle.fontSize == 40){
					pauseMenu = false;
					pauseVisible = false;
					optionMenu = true;
				}
			}
			else if(optionMenu){
				//music can only be toggled on its own while sfx are not muted
				//Music
				if(optionSFXOnStyle.fontSize != -1){
					if(optionMusicOnStyle.fontSize == 40){
						onMusicOff = false;
						//finds the GameObject Jukebox if it's called (so that it works outside of the Main Menu anyway)
						if(GameObject.Find("Jukebox") != null){
							GameObject.Find("Jukebox").GetComponent<AudioSource>().enabled = false;
						}
					}
					if(optionMusicOffStyle.fontSize == 40){
						onMusicOff = true;
						//finds the GameObject Jukebox if it's called (so that it works outside of the Main Menu anyway)
					if(GameObject.Find("Jukebox") != null){
						GameObject.Find("Jukebox").GetComponent<AudioSource>().enabled = true;
						}
					}
				}
				//SFX	
				if(optionSFXOnStyle.fontSize == 40){
					onMusicOff = false;
						if(GameObject.Find("Jukebox") != null){
							GameObject.Find("Jukebox").GetComponent<AudioSource>().enabled = false;
						}
					onSFXOff = false;
						//mutes the universal audiolistener (for the main audio listener for Unity)
					AudioListener.volume = 0;
				}
				if(optionSFXOffStyle.fontSize == 40){
					onMusicOff = true;
						if(GameObject.Find("Jukebox") != null){
							GameObject.Find("Jukebox").GetComponent<AudioSource>().enabled = true;
						}
					onSFXOff = true;
						//unmutes the universal audiolistener (for the main audio listener for Unity)
					AudioListener.volume = 1;
				}		
				if(exitoptionStyle.fontSize == 40){
					optionsScroll = 1f;
					menuScroll = 1;//resumestyle = 40
					optionMenu = false;
					paused = true;
					pauseMenu = true;
					pauseVisible = true;
				}
			}
			if(menuStyle.fontSize == 40){
					mainMenuScroll = 1f;
					menuScroll = 0f;
					pauseMenu = false;
					pauseVisible = false;
					mainMenu = true;
				}
			if(quitStyle.fontSize == 40){
				quitScroll = 1;
				menuScroll = 0f;
				pauseMenu = false;
				pauseVisible = false;
				quitMenu = true;
			}			
		}
	}
	//this is where the menu is drawn, this is all handled by the GUI in Unity
	void OnGUI(){
		//positioning the GUI
		//RESUME GAME
		resume = new Rect(Screen.width/4 + 10, Screen.height/4 + 0*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10); 
		//RESTART STAGE
		restart = new Rect(Screen.width/4 + 10, Screen.height/4  + Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		//HOW TO PLAY
		howtoplay = new Rect(Screen.width/4 + 10,Screen.height/4 + 2*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		//OPTIONS
		options = new Rect(Screen.width/4 + 10,Screen.height/4 + 3*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		//MAIN MENU
		mainmenu = new Rect(Screen.width/4 + 10,Screen.height/4 + 4*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		//CREDITS
		creditsmenu = new Rect(Screen.width/4 + 10,Screen.height/4 + 5*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		//QUIT
		quitgame = new Rect(Screen.width/4 + 10,Screen.height/4 + 6*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);	
		
		//NO
		quitNo = new Rect(Screen.width/4 + 10, Screen.height/4 + 0*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		//QUIT
		quitYes = new Rect(Screen.width/4 + 10, Screen.height/4  + Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		
		//NO
		mainmenuNo = new Rect(Screen.width/4 + 10, Screen.height/4 + 1*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		//YES
		mainmenuYes = new Rect(Screen.width/4 + 10, Screen.height/4  + 2*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		//NO
		restartNo = new Rect(Screen.width/4 + 10, Screen.height/4 + 0*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		//YES
		restartYes = new Rect(Screen.width/4 + 10, Screen.height/4  + Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		
		optionMusicOn = new Rect(Screen.width/5 , Screen.height/4 + 0*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		optionSFXOn = new Rect(Screen.width/4 , Screen.height/4  + Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		
		optionMusicOff = new Rect(Screen.width/5 , Screen.height/4 + 0*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		optionSFXOff = new Rect(Screen.width/4 , Screen.height/4  + Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);
		
		//CLOSE
		exitoption = new Rect(Screen.width/4 + 10, Screen.height/4 + 2*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10);

		//below ensures that if you're in the starting screen the pause menu isn't called.
		if(Application.loadedLevel > 0){
			if(pauseVisible){
				//shows the full pause menu
				GUI.Box(new Rect(0, 0, Screen.width/1, Screen.height/1), string.Empty);
				//paused text
				GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 - 1*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10), "PAUSED", pauseStyle);

				//RESUME GAME
				if(GUI.Button(resume,"RESUME GAME", resumeStyle)){}
				//RESTART STAGE
				if(GUI.Button(restart,"RESTART LEVEL", restartStyle)){}
				//HOW TO PLAY
				if(GUI.Button(howtoplay,"HOW TO PLAY", howStyle)){}
				//OPTIONS
				if(GUI.Button(options,"OPTIONS", optionsStyle)){}
				//MAIN MENU
				if(GUI.Button(mainmenu,"MAIN MENU", menuStyle)){}
				//QUIT
				if(GUI.Button(quitgame,"QUIT GAME", quitStyle)){}
				//CREDITS		
				if(GUI.Button(creditsmenu, "CREDITS", creditsoptionStyle)){}
				
			}
			
			if(optionMenu){
				GUI.Box(new Rect(0, 0, Screen.width/1, Screen.height/1), string.Empty);
				GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 - 1*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10), "OPTIONS", pauseStyle);

				//Music
				GUI.Box(new Rect(Screen.width/6, Screen.height/4 + 0*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10), "MUSIC:", pauseStyle);
				GUI.Box(new Rect(Screen.width/6, Screen.height/4 + Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10), "MUSIC & SFX:", pauseStyle);
				//Music buttons
				if(GUI.Button(optionMusicOn,"ON", optionMusicOnStyle)){}
				if(GUI.Button(optionSFXOn,"ON", optionSFXOnStyle)){}
				if(GUI.Button(optionMusicOff,"OFF", optionMusicOffStyle)){}
				if(GUI.Button(optionSFXOff,"OFF", optionSFXOffStyle)){}
				//EXIT
				if(GUI.Button(exitoption,"EXIT OPTIONS", exitoptionStyle)){}
				
			}
			if(quitMenu){
				//shows the full pause menu
				GUI.Box(new Rect(0, 0, Screen.width/1, Screen.height/1), string.Empty);
				
				//top of the pause menu that states the player is paused
				GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 - 1*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10), "ARE YOU SURE YOU WANT TO QUIT?", pauseStyle);
				
				//RESUME GAME
				if(GUI.Button(quitNo,"NO", quitNoStyle)){}
				//QUIT
				if(GUI.Button(quitYes,"YES", quitYesStyle)){}
				
			}
			//when the player has chosen the option restart mission
			if(restartMenu){
				//shows the full pause menu
				GUI.Box(new Rect(0, 0, Screen.width/1, Screen.height/1), string.Empty);
				
				//top of the pause menu that states the player is paused
				GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 - 1*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10), "ARE YOU SURE YOU WANT TO RESTART?", pauseStyle);
				
				//RESUME GAME
				if(GUI.Button(restartNo,"NO", restartNoStyle)){}
				//RESTART STAGE
				if(GUI.Button(restartYes,"YES", restartYesStyle)){}
				
			}
			//when the player has chosen the option return to the main menu
			if(mainMenu){
				//shows the full pause menu
				GUI.Box(new Rect(0, 0, Screen.width/1, Screen.height/1), string.Empty);
				
				//top of the pause menu that states the player is paused
				GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 - 1*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10), "ARE YOU SURE YOU WANT TO", pauseStyle);
				GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 - 0*Screen.height/10 + 10, Screen.width/2 - 20, Screen.height/10), "RETURN TO THE MAIN MENU?", pauseStyle);
				
				//RESUME GAME
				if(GUI.Button(mainmenuNo,"NO", mainmenuNoStyle)){}
				//MAIN MENU
				if(GUI.Button(mainmenuYes,"YES", mainmenuYesStyle)){}
				
			}
			
		}
	}
}
