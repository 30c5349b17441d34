/*
 * Once ActivateCamera is true, the object rises at 3 units per second for the first 3 seconds,
 * about 9 units in all, while pos keeps publishing its position.
 */
using UnityEngine;

public class CameraPan : MonoBehaviour
{
    public static Vector3 pos;
    float tTimer;

    public static bool ActivateCamera;

    // Use this for initialization
    void Start()
    {
        tTimer = 0;
        ActivateCamera = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (ActivateCamera == true)
        {
            tTimer += Time.deltaTime;
            pos = transform.position;

            if (tTimer <= 3)
            {
                transform.Translate(new Vector3(0, 3f, 0) * Time.deltaTime);
            }
        }
    }
}
