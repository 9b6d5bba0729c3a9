using UnityEngine;

public class canvasstuff : MonoBehaviour
{
    /// <summary>
    /// The quests set this: false while the person has more to say, true once a stage has nothing
    /// more.
    /// </summary>
    public bool nomore;

    // LateUpdate runs after interact has opened or closed the dialog in Update
    void LateUpdate()
    {
        GameObject thething = transform.Find("thething").gameObject;
        if (thething.activeSelf)
        {
            GameObject otherr = GameObject.FindGameObjectWithTag("Player").GetComponent<interact>().otherr;
            if (Input.GetKeyDown("space"))
            {
                if (otherr.tag == "person" && nomore == false)
                {
                    otherr.SendMessage("talk");
                }
                else
                {
                    // Closing clears nomore, so opening the dialog again talks again.
                    thething.SetActive(false);
                    nomore = false;
                }
            }
            if (Input.GetKeyDown(KeyCode.E))
            {
                otherr.SendMessage("giveitem");
            }
        }
    }
}
