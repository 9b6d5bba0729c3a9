using UnityEngine;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// DoorMatte plays the door clip from whichever object collides with it.
    /// </summary>
    public AudioClip door, radioOn, radioOff;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
