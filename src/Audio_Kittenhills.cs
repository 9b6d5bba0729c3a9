/*
 * Holds fifteen public voice clips, and its Start and Update do nothing; in the example host each
 * field gets a blank clip named after it, so a played line prints that name.
 */
using UnityEngine;

public class Audio_Kittenhills : MonoBehaviour {
    public AudioClip hello;
    public AudioClip laugh1;
    public AudioClip misterSnuffles;
    public AudioClip sirMeowington;
    public AudioClip idiot;
    public AudioClip snowball;
    public AudioClip laugh2;
    public AudioClip kidding;
    public AudioClip hiMyBoy;
    public AudioClip dontWantThat;
    public AudioClip dont;
    public AudioClip stop;
    public AudioClip chh;
    public AudioClip cattitude;
    public AudioClip perfect;
    private void Start() {
    }
    private void Update() {
    }
}
