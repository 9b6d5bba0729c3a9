/*
 * Runs a two-stage hand-over dialogue for one character, keeping its stage in a string that is
 * copied back and forth with the progress field of the interact component on the Player-tagged
 * object. Start reads that progress and may replay a line through talk. giveitem reads the held
 * item's name from the pick component on the Canvas's "Image" child, and on a match it moves the
 * stage forward and empties the held slot. Update loads the "End" scene on space once the stage is
 * "end".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Quest1 : MonoBehaviour
{
    public string playerName;

    public bool nomore;
    /// <summary>
    /// The "1a" initializer is always replaced in Start by the Player's progress value.
    /// </summary>
    private string queststate = "1a";
    /// <summary>
    /// Step in a 1→2→3→1 rotation of refusal clips; one counter serves both stages, so the rotation
    /// carries on rather than restarting when the stage changes.
    /// </summary>
    private int dontWant = 1;
    // Start is called before the first frame update
    void Start()
    {
        // The name is looked up once here and reused in the greeting and in the final thanks.
        playerName = GameObject.FindGameObjectWithTag("playerName").GetComponent<nameselect>().playerName;
        queststate = GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progress;
        // Only stages outside these three get a line on load: "1b" replays the drawing line, while
        // "end" matches no case in talk, so nothing plays but Update still waits for space.
        if (queststate != "1a" && queststate != "2a" && queststate != "2b") talk();

    }

    // Update is called once per frame
    void Update()
    {
        // Space does nothing in earlier stages; LoadScene by name needs "End" to be in the build's
        // scene list.
        if (queststate == "end" && Input.GetKeyDown("space"))
        {
            SceneManager.LoadScene("End");
        }
    }

    /// <summary>
    /// A single AudioSource is shared, so a new clip replaces whatever was playing.
    /// </summary>
    void play(AudioClip x)
    {
        GetComponent<AudioSource>().clip = x;
        GetComponent<AudioSource>().Play();
    }


    void talk()
    {
        switch(queststate)
        {
            case "1a":
                play(GetComponent<Audio_Kittenhills>().hello);
                GetComponent<Text>().text = "Hello " + playerName + ", my Dear. What a lovely day! I love your sweater. It reminds me of my favorite cat, Mr Snuffles. His eyes shine just as green as this sweater of yours.";
                // nomore on the canvas's canvasstuff is cleared after the greeting and after the
                // first accepted item, and set by every other talk line.
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = false;
                queststate = "1b";
                // Writing the Player's progress alongside the local state keeps the value Start
                // reads back in step with this stage.
                GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progress = "1b";
                break;
            case "1b":
            play(GetComponent<Audio_Kittenhills>().laugh1);
                GetComponent<Text>().text = "Have I ever told you about that one time he tried to eat Mr. Meowington? I would draw a picture for you but unfortunately I don't have anything to draw with.";
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = true;
                break;
            case "2a":
                // This lookup chain breaks at runtime if any child named here is renamed or
                // missing.
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").transform.Find("thething").transform.Find("kittenhills").transform.Find("Image").gameObject.SetActive(true);
                play(GetComponent<Audio_Kittenhills>().misterSnuffles);
                GetComponent<Text>().text = "Oh now I miss my favorite Snuffle Wuffle. You wouldn't bother to bring him to me, would you?";
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = true;
                break;
            case "2b":
            // Unlike the other cases, this one changes no text and plays no clip; it only sets the
            // flag and jumps to "end".
            GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = true;
                GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progress = "end";
                queststate = "end";
                break;
        }
    }

    void giveitem()
    {
        switch(queststate)
        {
            case "1b":
                // Any of the three item names counts as a drawing medium and is accepted.
                if(GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "lippenstift" ||
                 GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "ketchup" ||
                  GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "food")
                {
                play(GetComponent<Audio_Kittenhills>().perfect);
                GetComponent<Text>().text = "Why thank you. I love experimenting with new mediums.";
                // Clearing the sprite and the holding flag uses up the handed-over item.
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<Image>().sprite = null;
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().holding = false;
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").GetComponent<canvasstuff>().nomore = false;
                queststate = "2a";
                GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progress = "2a";
                }
                else
                {
                    // On a wrong item the reply text stays fixed and only the clip rotates; for
                    // example three refusals play dontWantThat, dont, stop, then start again.
                    switch(dontWant)
                    {
                        case 1:
                        play(GetComponent<Audio_Kittenhills>().dontWantThat);
                        dontWant = 2;
                        break;
                        case 2:
                        play(GetComponent<Audio_Kittenhills>().dont);
                        dontWant = 3;
                        break;
                        case 3:
                        play(GetComponent<Audio_Kittenhills>().stop);
                        dontWant = 1;
                        break;
                    }
                    
                    GetComponent<Text>().text = "Not that.";
                }
                break;
            case "2a":
                // The image is switched on again on every hand-over in this stage, whatever the
                // item.
                GameObject.FindGameObjectWithTag("Canvas").transform.Find("Canvas").transform.Find("thething").transform.Find("kittenhills").transform.Find("Image").gameObject.SetActive(true);
                // Only cat_black ends the quest; the item is used up and the stage becomes "end",
                // so the next space press in Update loads the End scene.
                if(GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "cat_black")
                {
                    play(GetComponent<Audio_Kittenhills>().hiMyBoy);
                    GetComponent<Text>().text = "You’re a gem, " + playerName;
                    GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<Image>().sprite = null;
                    GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().holding = false;
                    GameObject.FindGameObjectWithTag("Player").transform.GetComponent<interact>().progress = "end";
                    queststate = "end";
                }
                else if (GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "cat_orange")
                {
                    GetComponent<Text>().text = "Sir Meowington?";
                    play(GetComponent<Audio_Kittenhills>().sirMeowington);
                }
                else if (GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "cat_brown")
                {
                    GetComponent<Text>().text = "That's Snwoball!";
                    play(GetComponent<Audio_Kittenhills>().snowball);
                }
                else if (GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "cat_white")
                {
                    GetComponent<Text>().text = "I love Danielle Jr but I asked for Mr Snuffles.";
                    play(GetComponent<Audio_Kittenhills>().idiot);
                }
                else if (GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").GetComponent<pick>().objectname == "cat_gray")
                {
                    GetComponent<Text>().text = "Hihi. You didn't mistake Lara the Second for Mr Snuffles, did you?";
                    play(GetComponent<Audio_Kittenhills>().laugh2);
                }
                else
                {
                    // Items that are not cats use the same shared counter with a second set of
                    // three clips.
                    switch(dontWant)
                    {
                        case 1:
                        play(GetComponent<Audio_Kittenhills>().kidding);
                        dontWant = 2;
                        break;
                        case 2:
                        play(GetComponent<Audio_Kittenhills>().chh);
                        dontWant = 3;
                        break;
                        case 3:
                        play(GetComponent<Audio_Kittenhills>().cattitude);
                        dontWant = 1;
                        break;
                    }
                    GetComponent<Text>().text = "Is this some sort of joke? That’s not Mr Snuffles.";
                }
                break;
        }
    }
}
