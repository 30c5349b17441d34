using UnityEngine;

public class ContinousMusicScript : MonoBehaviour
{

    public int CurrentScene;
    static ContinousMusicScript instance = null;
    
    // Use this for initialization
    void Start()
    {
        instance = this;
    }
    public static ContinousMusicScript Instance
    {
        get { return instance; }
    }

    // Update is called once per frame
    void Update()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Awake()
    {
        if (instance != null && instance != this) // If the instance is already there and we try to add a new one delete it
        {
            Destroy(gameObject);
            return; // return so the code does not come back and make it the main instance again
        }
        instance = this;
    }

}
