public class Audio_Kittenhills : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip hello;
    public UnityEngine.AudioClip laugh1;
    public UnityEngine.AudioClip misterSnuffles;
    public UnityEngine.AudioClip sirMeowington;
    public UnityEngine.AudioClip idiot;
    public UnityEngine.AudioClip snowball;
    public UnityEngine.AudioClip laugh2;
    public UnityEngine.AudioClip kidding;
    public UnityEngine.AudioClip hiMyBoy;
    public UnityEngine.AudioClip dontWantThat;
    public UnityEngine.AudioClip dont;
    public UnityEngine.AudioClip stop;
    public UnityEngine.AudioClip chh;
    public UnityEngine.AudioClip cattitude;
    public UnityEngine.AudioClip perfect;
    public Audio_Kittenhills() {
    }
    private void Start() {
    }
    private void Update() {
    }
}
