using UnityEngine;

public class interact : MonoBehaviour
{
    public GameObject mytext;
    private Transform image;

    public bool incollider;
    public GameObject otherr;

    /// <summary>
    /// progress holds the Quest1 state and progressT the TailorQuest state, strings such as "1a"
    /// or "end".
    /// </summary>
    public string progress = "1a";
    public string progressT = "1a";
    public int progressW = 1;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.transform.Find("PocketImg").gameObject.SetActive(false);
        mytext.transform.GetChild(0).gameObject.SetActive(false);
    }

    void Awake()
    {
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "interactable" || other.gameObject.tag == "person")
        {
            // Only objects tagged "interactable" or "person" are recorded.
            otherr = other.gameObject;
            incollider = true;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "interactable" || other.gameObject.tag == "person")
        {
            // Leaving clears incollider but keeps otherr pointing at the last object.
            incollider = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("space"))
        {
            mytext.transform.GetChild(0).gameObject.SetActive(false);
        }
        // Space always closes the dialog, mytext's first child. Only inside a collider does it
        // open it again.
        if (Input.GetKeyDown("space") && incollider)
        {
            Debug.Log("oh shit");
            mytext.transform.GetChild(0).gameObject.SetActive(true);
        }
    }
}
