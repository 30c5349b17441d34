using UnityEngine;

public class PlayerCutsceneScript : MonoBehaviour {
	public static Vector3 pos;
	public static AudioSource[] sounds;
	public static AudioSource talkSound;
	public static AudioSource spookySound;
	public static AudioSource flashSound;
	public static AudioSource flash2Sound;
	public static int iCurrentLine = 0;
	public static int iIsSpeechPaused = 0;
	public static int iCutSceneState = 0;
	private int i;
	public Animator CurrentAnim;
	private string sLine1, sLine2, sLine3, sLine4, sLine5, sLine6, sLine7, sLine8, sLine9, sLine10;
	private string[] StringList = new string[30];
	
	// Use this for initialization
	void Start () {
		sounds = GetComponents<AudioSource>();
		talkSound = sounds[0];
		spookySound = sounds[1];
		flashSound = sounds[2];
		flash2Sound = sounds[3];
		CurrentAnim = GetComponent<Animator>();
		if(Application.loadedLevel == 8){
			iCurrentLine = 1;
			sLine1 = "Holy Geez!";
			sLine2 = "I take it back!";
			sLine3 = "Alakazam!";
			sLine4 = "Undo!";
			sLine5 = "CTRL+Z!";
			sLine6 = "O_O";
			sLine7 = "......is it...";
			sLine8 = "Is it over?";
			sLine9 = "Try saying something to her.";
			sLine10 = "I get the inkling she can\nhear you.";
			StringList[0] = sLine1;
			StringList[1] = sLine2;
			StringList[2] = sLine3;
			StringList[3] = sLine4;
			StringList[4] = sLine5;
			StringList[5] = sLine6;
			StringList[6] = sLine7;
			StringList[7] = sLine8;
			StringList[8] = sLine9;
			StringList[9] = sLine10;
		}
	}
	//Update is called once per frame
	void Update () {
		pos = this.transform.position;
		
		//debug to help with the credits scene.
		if(Input.GetKeyDown(KeyCode.Space) || Input.GetButtonDown("Ghost")){
			Application.LoadLevel(15);
		}
		//pressing the x or action button during a cutscene//
		if(Input.GetKeyDown("x") || Input.GetButtonDown("Action")) {
			//8-1 creepy scene
			if(iCurrentLine == 5) {
				TextBoxScript.CutsceneStep = 10;
				iCurrentLine++;
			}
			else if(TextBoxScript.TextBoxTrue == 1){
				iCurrentLine++;
				talkSound.Play();
			}
		}
		//only in the scene the cutscene is in
		if(Application.loadedLevel == 8){
			//if the current line is equal to i's value + 1 & the text isn't paused play that string's array value from Start()
			for(i = 0; i < 24; i++){
			if(iCurrentLine == i+1 && iIsSpeechPaused == 0){
					TextBoxScript.tText = StringList[i];
				}
			}
		}
		
	}
}
