/*
 * Places the Player-tagged object at a fixed spot on waking. On any collision it plays the
 * colliding object's door clip, keeps the player across the load and loads Level_0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DoorMatte : MonoBehaviour
{
    private GameObject player;

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        player.transform.position = new Vector2(-1.74f, -1.7f);
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        other.gameObject.GetComponent<AudioSource>().clip = other.gameObject.GetComponent<AudioManager>().door;
        other.gameObject.GetComponent<AudioSource>().Play();
        DontDestroyOnLoad(player.gameObject);
        SceneManager.LoadScene("Level_0");
    }
}
