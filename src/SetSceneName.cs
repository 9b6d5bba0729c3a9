using UnityEngine;
using UnityEngine.SceneManagement;

//class for determining the show between levels
public class SetSceneName : MonoBehaviour
{
    private GameObject player;

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void Start()
    {
        //string of name for the show
        player.GetComponent<LastScene>().SceneName = SceneManager.GetActiveScene().name;
    }
}
