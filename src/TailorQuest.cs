/*
 * Runs the tailor's dialogue as a string state machine mirrored in the player's
 * interact.progressT, which Start reads so this object resumes from the stored state. talk shows
 * the line for the current state and moves 1a to 1b and 2b to end. giveitem checks the item held
 * in the Canvas pick image, consumes it and moves 1b to 2a or 2a to 2b. Each step also sets
 * canvasstuff.nomore, and once the state is end, Update loads the End scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TailorQuest : MonoBehaviour
{
    /// <summary>
    /// This default holds only until Start overwrites it. The values used are 1a, 1b, 2a, 2b and
    /// end.
    /// </summary>
    string taylorstate = "1a";

    // Start is called before the first frame update
    void Start()
    {
        taylorstate = GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progressT;
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so the End scene loads at the next Update after talk handles state
        // 2b.
        if (taylorstate == "end") { SceneManager.LoadScene("End"); }
    }

    /// <summary>
    /// Only 1a and 2b change the state here. 1b and 2a repeat their line until giveitem accepts an
    /// item, and any other state, including end, does nothing.
    /// </summary>
    void talk()
    {
        switch (taylorstate)
        {
            case "1a":
                GetComponent<Text>().text = "Hello, my Dear. What a lovely day! What nice sweater you’re wearing. It reminds me of my favorite cat, Mr Snuffles. ";
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = false;
                taylorstate = "1b";
                // Each state change is also copied into the player's progressT, using the same
                // strings.
                GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progressT = "1b";
                break;
            case "1b":
                GetComponent<Text>().text = "His eyes shine just as green as this sweater of yours. I would draw him for you but unfortunately I don't have anything to draw with.";
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = true;

                break;
            case "2a":

                // Turns on the Image under thething/charimage before the request line is shown.
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").transform.Find("thething").transform.Find("charimage").transform.Find("Image").gameObject.SetActive(true);

                GetComponent<Text>().text = "Oh now I miss my favorite Snuffle Wuffle. You wouldn't bother to bring him to me, would you?";

                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = true;

                break;

            // Sets no text, so the last line from giveitem stays on screen while the state moves
            // to end.
            case "2b":

                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = true;
                GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progressT = "end";
                taylorstate = "end";
                break;

        }
    }

    /// <summary>
    /// Items are judged by pick.objectname, the name of the object last picked up. States other
    /// than 1b and 2a ignore the call.
    /// </summary>
    void giveitem()
    {
        switch (taylorstate)
        {
            case "1b":

                // Any of three names is accepted. For example, holding ketchup moves 1b to 2a,
                // while holding nothing (objectname "nothing") only shows "Not that."
                if (GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "lippenstift" || GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "ketchup" || GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "food")
                {
                    GetComponent<Text>().text = "Why thank you. Believe me or not I've used even more bizarre mediums back in the day.";

                    // Clearing the sprite and holding consumes the item, but objectname is left
                    // unchanged, so pickable keeps that scene object hidden.
                    GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<Image>().sprite = null;

                    GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().holding = false;
                    GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = false;
                    taylorstate = "2a";
                    GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progressT = "2a";
                }
                else
                {
                    GetComponent<Text>().text = "Not that.";
                }

                break;
            case "2a":            

                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").transform.Find("thething").transform.Find("charimage").transform.Find("Image").gameObject.SetActive(true);

                // Only cat_black is accepted. On success the item is consumed as in 1b and the
                // state moves to 2b.
                if (GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "cat_black")
                {
                    GetComponent<Text>().text = "You’re a gem,";
                    GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<Image>().sprite = null;
                    GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().holding = false;
                    GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = false;
                    GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progressT = "2b";
                    taylorstate = "2b";
                }
                else
                {
                    GetComponent<Text>().text = "Is this some sort of joke? That’s not Mr Snuffles.";
                }
                break;

        }
    }
}
