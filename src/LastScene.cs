/*
 * Stores a scene name that SetSceneName fills from the active scene.
 */
using UnityEngine;

public class LastScene : MonoBehaviour
{
    public string SceneName;
}
