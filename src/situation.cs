using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class situation : MonoBehaviour
{
    public int[] lvl;

    // Start is called before the first frame update
    void Awake()
    {
        // lvl is created in Awake, so it is three zeros before any Start runs.
        lvl = new int[3];
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
