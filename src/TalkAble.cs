/*
 * Receives 2D trigger enter and exit events but does nothing with them.
 */
using UnityEngine;

public class TalkAble : MonoBehaviour
{
    //interactables with talking only
    void OnTriggerEnter2D ( Collider2D other)
    {
        
    }
    void OnTriggerExit2D ( Collider2D other)
    {
        
    }
}
