/*
 * Lets the player inspect this character and read a short monologue chosen by scene index. The
 * trigger callbacks set the static inspector flag. Update then opens the shared TextBoxScript box
 * on the first Action press, steps through the lines while PlayerMainScript reports the player
 * paused, and passes the current line to TextBoxScript.tText. The counters are static, so every
 * instance shares them.
 */
using UnityEngine;

public class AugustScript : MonoBehaviour
{
    public static int inspector;
    public static Vector3 pos;
    public static int iCurrentLine;

    int i;

    public static int iNumLines;

    private string[] StringList = new string[9];

    string sLine1;
    string sLine2;
    string sLine3;
    string sLine4;
    string sLine5;
    string sLine6;
    string sLine7;
    string sLine8;

    private Animator CurrentAnim;

    // Inspector Use Only
    public int inspector_observe;
    public Vector3 pos_observe;

    void Start()
    {
        inspector = 0;

        // Scenes 1 and 9 share the same two lines. In any other scene the strings stay null, and
        // iCurrentLine and iNumLines keep their previous static values.
        if (Application.loadedLevel == 1 || Application.loadedLevel == 9)
        {
            iCurrentLine = 1;
            iNumLines = 2;

            sLine1 = "I've just about had it...";
            sLine2 = "I've just about had with this\ndumb town.";
            sLine3 = "";
            sLine4 = "";
            sLine5 = "";
            sLine6 = "";
            sLine7 = "";
            sLine8 = "";

        }
        if (Application.loadedLevel == 34)
        {
            iCurrentLine = 1;
            iNumLines = 2;

            sLine1 = "  Man...";
            sLine2 = "  I should've known something\n  like this would happen.";
            sLine3 = "";
            sLine4 = "";
            sLine5 = "";
            sLine6 = "";
            sLine7 = "";
            sLine8 = "";

        }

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
        // There is no tag check, so any collider that enters pauses the Animator until it leaves.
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
        TextBoxScript.TextBoxTrue = 0;
    }


    void Update()
    {

        if (inspector == 1 && PlayerMainScript.iIsPlayerPaused == 1)
        {
            TextBoxScript.iCurrentLine = iCurrentLine;
            TextBoxScript.iNumLines = iNumLines;
            if (Input.GetKeyDown("x") || Input.GetButtonDown("Action"))
            {
                iCurrentLine += 1;
                if (iCurrentLine > iNumLines)
                {
                    PlayerMainScript.talkSound.Stop();
                    iCurrentLine = 1;
                    TextBoxScript.TextBoxTrue = 0;
                    inspector = 0;
                }
                else
                {
                    PlayerMainScript.talkSound.Play();
                }
            }
        }
        else if (inspector == 1 && (Input.GetKeyDown("x") || Input.GetButtonDown("Action")))
        {
            TextBoxScript.TextBoxTrue = 1;
            PlayerMainScript.talkSound.Play();
        }

        for (i = 0; i < iNumLines; i++)
        {
            if (iCurrentLine == (i + 1))
            {
                if (inspector == 1)
                {
                    TextBoxScript.tText = StringList[i];
                }
            }
        }



        pos = transform.position;

        // Inspector Use Only
        inspector_observe = inspector;
        pos_observe = pos;
    }

}
