/*
 * Plays whole games through Host.Play and checks both what each line prints and the state it
 * leaves: scene changes, the name field, walking and its animation flags, taking items, both
 * quests and the camera. Each test starts a new game, reaches Level_0 through ToLevel0 where
 * needed, and moves by frame counts: at velocity 1 and 0.02 s per frame, each held frame moves the
 * player 0.02, so "right 67" from -1.34 reaches 0.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test plays a new game through the host's scenes and lines of keys.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so each one starts from a new game at the title.
    /// </summary>
    public GameTests()
    {
        Host.Start();
    }

    // What the line printed, then the status line.
    static string Play(string line)
    {
        // Output is captured so a test can check what the frames printed; the finally puts the
        // console back even if the line throws.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            string status = Host.Play(line);
            // Printed lines first, then the status, so a check can match either.
            return printed + status;
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    static GameObject Player => GameObject.FindGameObjectWithTag("Player");

    static Transform Slot => Player.transform.GetChild(0).Find("Image");

    // Title, name and door mat: the player stands at (-1.34, -1.7) in Level_0.
    static string ToLevel0()
    {
        // Any key leaves the title; the empty line plays the frame that loads Intro.
        Play("x");
        Play("");
        Play("type Tom");
        // Return takes the typed name; 20 frames right from -1.74 reach the door mat and Level_0,
        // ending at -1.74 + 20 × 0.02 = -1.34.
        Play("return");
        return Play("right 20") + Play("");
    }

    // Walks right to an item, takes it with Q, walks back, talks and hands it over with E.
    static void Give(int frames)
    {
        // For example, from kittenhills at 0, 150 frames reach cat_orange at 3; from the tailor at
        // -3, 225 frames reach lippenstift at 1.5.
        Play("right " + frames);
        Play("q");
        Play("left " + frames);
        Play("space");
        Play("e");
    }

    [Fact]
    public void AnyKeyOnTheTitleLoadsIntro()
    {
        Assert.StartsWith("Start", Play(""));
        Play("x");
        // The load asked for on the x frame takes effect at the start of the next frame, so only
        // the following status shows Intro.
        Assert.StartsWith("Intro", Play(""));
    }

    [Fact]
    public void TypedNameIsTakenOnReturnAndOutlivesTheIntro()
    {
        Play("x");
        Play("");
        Play("type Tom");
        nameselect names = GameObject.FindGameObjectWithTag("playerName").GetComponent<nameselect>();
        // Typing alone leaves playerName as it was; only return changes it.
        Assert.Equal("yolobert", names.playerName);
        Play("return");
        Assert.Equal("Tom", names.playerName);
        Play("right 20");
        Play("");
        Assert.Equal("Tom", GameObject.FindGameObjectWithTag("playerName").GetComponent<nameselect>().playerName);
    }

    [Fact]
    public void DoorMatPlaysTheDoorAndKeepsThePlayerIntoLevel0()
    {
        Play("x");
        Play("");
        GameObject player = Player;
        Assert.Equal(-1.74f, player.transform.position.x);
        string walk = Play("right 20");
        Assert.Contains("♪ door", walk);
        Assert.Contains("Level_0 | player", walk);
        // The same object, so the player was kept across the load.
        Assert.Same(player, Player);
        Assert.Equal("Level_0", player.GetComponent<LastScene>().SceneName);
    }

    [Fact]
    public void WalkingSetsTheVelocityAndTheMatchingFlag()
    {
        Play("x");
        Play("");
        Play("right 3");
        Assert.Equal(new Vector2(1, 0), Player.GetComponent<Rigidbody2D>().velocity);
        // Each pair is the keys held for one frame and the flag the status must show; no keys
        // shows standing.
        foreach ((string keys, string flag) in new[] { ("right up", "walkRback"), ("left up", "walkL"), ("right down", "walkR"), ("left down", "walkLfront"), ("", "standing") })
            Assert.Contains(" " + flag + " |", Play(keys));
        Assert.Equal(new Vector2(0, 0), Player.GetComponent<Rigidbody2D>().velocity);
    }

    [Fact]
    public void QTakesTheItemBesideThePlayerAndHandsTheLastOneBack()
    {
        ToLevel0();
        // At the door mat nothing is in reach, so q plays no sound and the slot keeps "nothing".
        Assert.DoesNotContain("♪", Play("q"));
        Assert.Equal("nothing", Slot.GetComponent<pick>().objectname);
        // 142 × 0.02 = 2.84 takes x from -1.34 to 1.50, onto lippenstift.
        Play("right 142");
        Assert.Contains("♪ lippenstift", Play("q"));
        Assert.Equal("lippenstift", Slot.GetComponent<pick>().objectname);
        Assert.Equal("lippenstift", Slot.GetComponent<Image>().sprite.name);
        Assert.Equal(new Vector2(27, 54), Slot.GetComponent<RectTransform>().sizeDelta);
        // Find skips inactive objects, so the taken item no longer counts as in the scene.
        Assert.Null(GameObject.Find("lippenstift"));
        // 75 frames add 1.5, reaching cat_orange at 3; taking it puts lippenstift back.
        Play("right 75");
        Play("q");
        Assert.Equal("cat_orange", Slot.GetComponent<pick>().objectname);
        Assert.NotNull(GameObject.Find("lippenstift"));
        Assert.Null(GameObject.Find("cat_orange"));
    }

    [Fact]
    public void CatLoversQuestPlaysToTheEnd()
    {
        ToLevel0();
        Play("right 67");
        Text said = GameObject.Find("kittenhills").GetComponent<Text>();
        AudioSource voice = said.GetComponent<AudioSource>();
        Assert.Contains("kittenhills: Hello Tom,", Play("space"));
        Assert.Contains("dialog open", Play("left 10"));
        // With the dialog open, holding left for 10 frames must leave x at 0.
        Assert.Equal(0, Player.transform.position.x, 2);
        Assert.Contains("anything to draw with.", Play("space"));
        Assert.Contains("dialog closed", Play("space"));
        Play("space");
        // E with nothing held, three times: the same reply each time, with three different clips.
        foreach (string clip in new[] { "dontWantThat", "dont", "stop" })
        {
            Play("e");
            Assert.Equal(("Not that.", clip), (said.text, voice.clip.name));
        }
        Play("space");
        // 75 frames reach lippenstift at 1.5, where space finds no one and the dialog stays
        // closed.
        Play("right 75");
        Assert.Contains("dialog closed", Play("space"));
        Play("q");
        Play("left 75");
        Play("space");
        Play("e");
        Assert.StartsWith("Why thank you.", said.text);
        Assert.Null(Slot.GetComponent<Image>().sprite);
        Assert.Contains("Snuffle Wuffle", Play("space"));
        // The path as Host builds it: player, Canvas, inner Canvas, thething, kittenhills, Image.
        Assert.True(Player.transform.GetChild(0).GetChild(0).Find("thething").Find("kittenhills").Find("Image").gameObject.activeSelf);
        Play("space");
        Give(150);
        Assert.Equal("Sir Meowington?", said.text);
        Play("space");
        // 225 frames from 0 reach cat_black at 4.5.
        Give(225);
        Assert.Equal("You’re a gem, Tom", said.text);
        Play("space");
        Assert.StartsWith("End", Play(""));
    }

    [Fact]
    public void CameraFollowsThePlayerAndKeepsItsDepth()
    {
        ToLevel0();
        Play("right 50");
        // It starts at (0, 0, -10); the player walks from (-1.34, -1.7) to (-0.34, -1.7).
        Vector3 camera = GameObject.Find("Main Camera").transform.position;
        Assert.InRange(camera.x, -1.34f, -0.01f);
        Assert.InRange(camera.y, -1.7f, -0.01f);
        Assert.Equal(-10, camera.z);
    }

    [Fact]
    public void TailorsQuestKeepsItsOwnProgressAndPlaysToTheEnd()
    {
        ToLevel0();
        // 83 frames take x from -1.34 to -3.00, onto the tailor.
        Play("left 83");
        Text said = GameObject.Find("tailor").GetComponent<Text>();
        interact progress = Player.GetComponent<interact>();
        Assert.Contains("tailor: Hello, my Dear.", Play("space"));
        // Only progressT moves with the tailor; progress stays at 1a here and at the end.
        Assert.Equal(("1a", "1b"), (progress.progress, progress.progressT));
        Assert.Contains("I would draw him for you", Play("space"));
        Play("space");
        Give(225);
        Assert.StartsWith("Why thank you.", said.text);
        Play("space");
        Play("space");
        // 300 frames from -3 reach cat_orange at 3; the 375 below reach cat_black at 4.5.
        Give(300);
        Assert.Equal("Is this some sort of joke? That’s not Mr Snuffles.", said.text);
        Play("space");
        Give(375);
        Assert.Equal("You’re a gem,", said.text);
        Play("space");
        Assert.Equal(("1a", "end"), (progress.progress, progress.progressT));
        // "2" is a bare frame count: two frames with no keys, after which the status must name
        // End.
        Assert.StartsWith("End", Play("2"));
    }
}
