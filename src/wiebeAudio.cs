using UnityEngine;

public class wiebeAudio : MonoBehaviour
{
    /// <summary>
    /// This class only holds clips assigned in the inspector. It has no logic.
    /// </summary>
    public AudioClip hello, thankYou, thankYou2, hmm, iLoveYou, food, oh, what, oh2, what2, die, shit, senpai, hmhm, baka;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
