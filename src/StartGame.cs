using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Any key or mouse button press leaves the title screen for the intro.
        if (Input.anyKeyDown)
        { 
            SceneManager.LoadScene("Intro");
        }
    }
}
