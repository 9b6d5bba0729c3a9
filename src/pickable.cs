using UnityEngine;

public class pickable : MonoBehaviour
{
// Start is called before the first frame update
  void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The object hides itself in any frame where its name matches the held objectname.
        if (GameObject.FindGameObjectWithTag("Canvas").transform.Find("Image").gameObject.GetComponent<pick>().objectname == this.name)
        {
            gameObject.SetActive(false); 
        }
    }
}
