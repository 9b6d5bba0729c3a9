// The host program: it does Unity's part. It builds the objects that each scene holds, with blank
// placeholder art, plays one frame per line of keys typed on standard input, and prints what the
// player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static void Main()
    {
        // Start builds the title scene in its first frame, so the first status printed already
        // names it.
        Start();
        Console.WriteLine(Status());
        // Each input line plays its frames and prints the status; the loop ends when ReadLine
        // returns null at the end of input.
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Play(line));
    }

    // A new game: the title screen, shown by the first frame.
    public static void Start()
    {
        // Builders by scene name; Engine runs the matching one at the start of the frame after a
        // load is asked for, once every object not kept is removed. End builds nothing, so only
        // its name shows.
        Engine.Begin(new Dictionary<string, Action>
        {
            ["Start"] = () => Make("Title").AddComponent<StartGame>(),
            ["Intro"] = Intro,
            ["Level_0"] = Level0,
            ["End"] = () => { },
        }, "Start");
        // This keyless frame loads the pending Start scene and wakes its objects, so the title
        // exists before any line is read.
        Engine.Frame(new string[0], false);
    }

    // The words are the keys pressed; a number at the end holds them that many frames.
    // "type NAME" writes NAME into the name field, as one types into Unity's InputField.
    public static string Play(string line)
    {
        // Lowercase words with empty entries dropped, so an empty line gives no keys and plays one
        // idle frame.
        List<string> keys = line.ToLower().Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        int frames = 1;
        // FirstOrDefault gives null on an empty list, so a blank line skips both branches.
        if (keys.FirstOrDefault() == "type")
        {
            keys.Clear();
            Text field = GameObject.FindGameObjectWithTag("Canvas")?.transform.Find("InputField").Find("Text").GetComponent<Text>();
            // The name comes from the line as typed, so its case is kept: "type Tom" gives "Tom".
            // The key list is emptied, so the line still plays one frame with no keys.
            if (field) field.text = line.Trim().Substring(4).Trim();
        }
        else if (keys.Count > 0 && int.TryParse(keys[keys.Count - 1], out int held))
        {
            frames = held;
            keys.RemoveAt(keys.Count - 1);
        }
        // Keys count as pressed only on the first frame, so GetKeyDown fires once per line while
        // GetAxis sees them on every frame.
        for (int i = 0; i < frames; i++) Engine.Frame(keys, i == 0);
        return Status();
    }

    public static string Status()
    {
        // For example "Level_0 | player (-1.34, -1.70) standing | holding nothing | dialog closed
        // | camera (0.00, 0.00, -10.00)".
        string status = SceneManager.GetActiveScene().name;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player)
        {
            Animator anim = player.GetComponent<Animator>();
            // The first flag set, in this order, names the walk; with none set the player is
            // standing.
            string walk = new[] { "walkR", "walkL", "walkRback", "walkLfront" }.FirstOrDefault(anim.GetBool) ?? "standing";
            // Player makes this Canvas first; its first child is the inner canvas, whose first
            // child is thething.
            Transform canvas = player.transform.GetChild(0);
            Sprite held = canvas.Find("Image").GetComponent<Image>().sprite;
            // The dialog counts as open while thething's own active flag is set.
            bool open = canvas.GetChild(0).Find("thething").gameObject.activeSelf;
            status += " | player " + Show(player.transform.position, false) + " " + walk + " | holding " + (held ? held.name : "nothing") + " | dialog " + (open ? "open" : "closed");
        }
        GameObject camera = GameObject.Find("Main Camera");
        if (camera) status += " | camera " + Show(camera.transform.position, true);
        return status;
    }

    static string Show(Vector3 p, bool depth)
    {
        // Invariant culture keeps a decimal point in any locale; two decimals each, and z only for
        // the camera, e.g. (-1.34, -1.70).
        return FormattableString.Invariant($"({p.x:0.00}, {p.y:0.00}") + (depth ? FormattableString.Invariant($", {p.z:0.00})") : ")");
    }

    static void Intro()
    {
        Player();
        Make("NameSelect", "playerName").AddComponent<nameselect>();
        // A solid box at (-1, -1.7): touching the player's solid box raises OnCollisionEnter2D
        // rather than a trigger message.
        Box("DoorMatte", "Untagged", -1, -1.7f, false).AddComponent<DoorMatte>();
    }

    // The player and the canvas under it, on the paths that the scripts look up.
    static void Player()
    {
        // A solid box at the origin; its Rigidbody2D lets physics move it and report its contacts,
        // since the engine only pairs boxes where at least one side has a body.
        GameObject player = Box("Player", "Player", 0, 0, false);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        Clips(player.AddComponent<AudioManager>());
        player.AddComponent<LastScene>();
        interact talk = player.AddComponent<interact>();
        player.AddComponent<PlayerMove>();
        GameObject canvas = Make("Canvas", "Canvas", player);
        GameObject inner = Make("Canvas", "Untagged", canvas);
        inner.AddComponent<canvasstuff>();
        talk.mytext = inner;
        // Made first under the inner canvas, so Status reaches it with GetChild(0).
        GameObject thething = Make("thething", "Untagged", inner);
        foreach (string picture in new[] { "kittenhills", "charimage" })
            Make("Image", "Untagged", Make(picture, "Untagged", thething)).SetActive(false);
        Make("PocketImg", "Untagged", inner);
        // The held-item slot, found by the name Image under the outer canvas; its Image sprite is
        // what Status reports as held.
        GameObject slot = Make("Image", "Untagged", canvas);
        slot.AddComponent<Image>();
        slot.AddComponent<AudioSource>();
        slot.AddComponent<RectTransform>();
        slot.AddComponent<pick>();
        // The field that "type NAME" writes into.
        Make("Text", "Untagged", Make("InputField", "Untagged", canvas)).AddComponent<Text>();
    }

    static void Level0()
    {
        GameObject camera = Make("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        // The target is looked up by tag while the scene is built, so it is a player kept through
        // the load, or null if none is active.
        camera.AddComponent<CameraFollow>().target = GameObject.FindGameObjectWithTag("Player");
        Make("SceneName").AddComponent<SetSceneName>();
        GameObject interactables = Make("interactables");
        string[] items = { "lippenstift", "cat_orange", "cat_black", "ketchup", "food", "cat_brown", "cat_white", "cat_gray" };
        for (int i = 0; i < items.Length; i++)
        {
            // Items sit 1.5 apart on the floor line: index 0 at x 1.5, index 7 at 12. As triggers
            // they raise OnTrigger messages, not collisions.
            GameObject item = Box(items[i], "interactable", 1.5f * (i + 1), -1.7f, true);
            item.transform.parent = interactables.transform;
            // Sprite and clip are blank but carry the item's name, so taking one shows and plays
            // that name.
            item.AddComponent<SpriteRenderer>().sprite = new Sprite { name = items[i] };
            item.AddComponent<AudioSource>().clip = new AudioClip { name = items[i] };
            item.AddComponent<RectTransform>().sizeDelta = new Vector2(0.5f, 1);
            item.AddComponent<pickable>();
        }
        // Both people are triggers tagged person: kittenhills at x 0 and the tailor at x -3.
        GameObject kittenhills = Box("kittenhills", "person", 0, -1.7f, true);
        kittenhills.AddComponent<Text>();
        kittenhills.AddComponent<AudioSource>();
        Clips(kittenhills.AddComponent<Audio_Kittenhills>());
        kittenhills.AddComponent<Quest1>();
        GameObject tailor = Box("tailor", "person", -3, -1.7f, true);
        tailor.AddComponent<Text>();
        tailor.AddComponent<TailorQuest>();
    }

    static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
    {
        // The GameObject constructor registers it with the engine, so the next frame calls its
        // behaviours.
        GameObject o = new GameObject(name) { tag = tag };
        // A null parent leaves it at the root; a parent sets the hierarchy that Find and GetChild
        // walk and that activeInHierarchy follows.
        o.transform.parent = parent?.transform;
        return o;
    }

    // An object with a half-unit box at (x, y).
    static GameObject Box(string name, string tag, float x, float y, bool trigger)
    {
        GameObject o = Make(name, tag);
        o.transform.position = new Vector2(x, y);
        // The Collider2D here is a box, sized to half a unit each way.
        Collider2D box = o.AddComponent<Collider2D>();
        box.size = new Vector2(0.5f, 0.5f);
        box.isTrigger = trigger;
        return o;
    }

    // Blank clips, named after the fields that hold them.
    static void Clips(Component c)
    {
        // Reflection over public fields only; each AudioClip field gets a new clip named after it,
        // so playing it prints, e.g., "♪ hello".
        foreach (FieldInfo f in c.GetType().GetFields().Where(f => f.FieldType == typeof(AudioClip)))
            f.SetValue(c, new AudioClip { name = f.Name });
    }
}
