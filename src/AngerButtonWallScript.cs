/*
 * A wall linked to the switches: while PlayerMainScript.SwitchPlatform equals WallType it loses
 * the "Ground" tag and is tinted half-transparent light cyan. Otherwise it is tagged "Ground" and
 * keeps the colour it started with.
 */
using UnityEngine;

public class AngerButtonWallScript : MonoBehaviour
{

    public string WallType;
    SpriteRenderer sp;
    private Color CustomColor;
    private Color DefaultColor;
    // Use this for initialization
    void Start()
    {
        CustomColor.r = 0.5f;
        CustomColor.g = 255f / 255f;
        CustomColor.b = 255f / 255f;
        CustomColor.a = 0.5f;

        sp = GetComponent<SpriteRenderer>();
        // The colour is read here, before any Update runs, so the starting colour can be restored.
        DefaultColor = sp.color;
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerMainScript.SwitchPlatform == WallType)
        {
            gameObject.tag = "Untagged";
            sp.color = CustomColor;
        }
        else
        {
            gameObject.tag = "Ground";
            sp.color = DefaultColor;
        }
    }
}
