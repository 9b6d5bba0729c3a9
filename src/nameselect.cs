/*
 * Keeps a player name across scene loads. It starts from a fixed default and is replaced by the
 * Canvas input field's text whenever Return is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class nameselect : MonoBehaviour
{
    public string playerName;

    private void Awake()
    {
        playerName = "yolobert";
        DontDestroyOnLoad(this);
    }

    private void Update()
    {
        if (Input.GetKeyDown("return"))
        {
            playerName = GameObject.FindGameObjectWithTag("Canvas").transform.Find("InputField").transform.Find("Text").gameObject.GetComponent<Text>().text;
        }
    }


}
