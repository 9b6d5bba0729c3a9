/*
 * Holds the single carried item, shown on this UI image. When the player is in an interactable
 * trigger and presses Q, pickup returns any held item by reactivating it under "interactables". It
 * then copies the new object's name, sprite, sound and size here, and pickable hides the scene
 * object with that name.
 */
using UnityEngine;

public class pick : MonoBehaviour
{
    public string objectname;
    public bool holding;
    // Start is called before the first frame update
    void Start()
    {
        holding = false;
        objectname = "nothing";
    }
    // Update is called once per frame
    void Awake()
    {
    }
    void Update()
    {
        if (GameObject.FindGameObjectWithTag("Player").GetComponent<interact>().incollider && Input.GetKeyDown(KeyCode.Q) && GameObject.FindGameObjectWithTag("Player").GetComponent<interact>().otherr.gameObject.tag == "interactable")
        {
            pickup();
        }
    }
    
    public void pickup()
    {
        // Must run before objectname is overwritten, because the old name is what finds the item
        // to restore.
        if (holding == true && GameObject.Find("interactables").transform.Find(objectname) != null)
        {
            GameObject.Find("interactables").transform.Find(objectname).gameObject.active = true;
        }
        objectname = GameObject.FindGameObjectWithTag("Player").GetComponent<interact>().otherr.name;
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = GameObject.FindGameObjectWithTag("Player").GetComponent<interact>().otherr.GetComponent<SpriteRenderer>().sprite;
        gameObject.GetComponent<AudioSource>().clip = GameObject.FindGameObjectWithTag("Player").GetComponent<interact>().otherr.GetComponent<AudioSource>().clip;
        gameObject.GetComponent<AudioSource>().Play();
        // Scales the source RectTransform's size by 54, so a size of 1 by 2 becomes 54 by 108.
        gameObject.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(GameObject.FindGameObjectWithTag("Player").GetComponent<interact>().otherr.GetComponent<RectTransform>().sizeDelta.x, GameObject.FindGameObjectWithTag("Player").GetComponent<interact>().otherr.GetComponent<RectTransform>().sizeDelta.y) * 54;
        holding = true;
    }
}
