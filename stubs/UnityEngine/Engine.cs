// A plain stand-in of Unity's frame loop, scene loading, input, time and log; not the engine.
// Engine is the stand-in's own part, which the host program drives one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static Dictionary<string, Action> scenes;
        static string pending;
        internal static string activeScene;

        // A new game: no objects, and the first scene loads with the first frame.
        public static void Begin(Dictionary<string, Action> sceneBuilders, string firstScene)
        {
            foreach (GameObject o in objects) o.destroyed = true;
            objects.Clear();
            touching.Clear();
            scenes = sceneBuilders;
            activeScene = null;
            pending = firstScene;
        }

        internal static void Load(string sceneName)
        {
            pending = sceneName;
        }

        // One frame, with these keys held; pressed tells whether they went down on this frame.
        public static void Frame(IEnumerable<string> keys, bool pressed)
        {
            Input.held = new HashSet<string>(keys);
            Input.down = pressed ? Input.held : new HashSet<string>();
            if (pending != null)
            {
                foreach (GameObject o in objects.Where(o => !Root(o).kept).ToList())
                {
                    o.destroyed = true;
                    objects.Remove(o);
                }
                activeScene = pending;
                pending = null;
                scenes[activeScene]();
            }
            Call("Awake", b => !b.awoken && (b.awoken = true));
            Call("Start", b => !b.started && (b.started = true));
            // FixedUpdate runs exactly once per frame here, before physics; Unity may run it
            // several times or not at all in a frame.
            Call("FixedUpdate", b => true);
            Physics();
            Call("Update", b => true);
            Call("LateUpdate", b => true);
        }

        static GameObject Root(GameObject o)
        {
            return o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
        }

        static void Call(string message, Func<MonoBehaviour, bool> due)
        {
            foreach (GameObject o in objects.ToList())
                foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
                    if (o.activeInHierarchy && due(b)) Invoke(b, message);
        }

        // Messages reach private methods too, and only objects active in the hierarchy.
        internal static void Send(GameObject o, string message, object argument = null)
        {
            if (!o.activeInHierarchy) return;
            // A message that no behaviour has is dropped silently; Unity's SendMessage by default
            // logs an error when no receiver takes it.
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Invoke(b, message, argument);
        }

        static void Invoke(MonoBehaviour b, string message, object argument = null)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
        }

        // Bodies move by their velocity; boxes that start or stop overlapping are told so.
        static void Physics()
        {
            foreach (Rigidbody2D body in Active<Rigidbody2D>())
                body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
            List<Collider2D> colliders = Active<Collider2D>();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if ((colliders[i].GetComponent<Rigidbody2D>() || colliders[j].GetComponent<Rigidbody2D>()) && colliders[i].Overlaps(colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach ((Collider2D, Collider2D) pair in now.Where(p => !touching.Contains(p))) Contact(pair, "Enter");
            foreach ((Collider2D, Collider2D) pair in touching.Where(p => !now.Contains(p))) Contact(pair, "Exit");
            touching = now;
        }

        static List<T> Active<T>() where T : Component
        {
            return objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();
        }

        static void Contact((Collider2D a, Collider2D b) pair, string phase)
        {
            if (pair.a.isTrigger || pair.b.isTrigger)
            {
                Send(pair.a.gameObject, "OnTrigger" + phase + "2D", pair.b);
                Send(pair.b.gameObject, "OnTrigger" + phase + "2D", pair.a);
            }
            else
            {
                Send(pair.a.gameObject, "OnCollision" + phase + "2D", new Collision2D { gameObject = pair.b.gameObject });
                Send(pair.b.gameObject, "OnCollision" + phase + "2D", new Collision2D { gameObject = pair.a.gameObject });
            }
        }
    }

    namespace SceneManagement
    {
        public struct Scene
        {
            public string name;
        }

        public static class SceneManager
        {
            // The load takes effect at the start of the next frame.
            public static void LoadScene(string sceneName)
            {
                Engine.Load(sceneName);
            }

            public static Scene GetActiveScene()
            {
                return new Scene { name = Engine.activeScene };
            }
        }
    }

    public enum KeyCode { Q, E }

    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();

        public static bool anyKeyDown => down.Count > 0;

        public static bool GetKeyDown(string name)
        {
            return down.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return GetKeyDown(key.ToString().ToLower());
        }

        // The arrow keys or WASD, held: -1, 0 or 1.
        public static float GetAxis(string axisName)
        {
            string[] keys = axisName == "Horizontal" ? new[] { "right", "d", "left", "a" } : new[] { "up", "w", "down", "s" };
            // Jumps straight to -1, 0 or 1; Unity's default input axes ease toward these values
            // over several frames.
            return (held.Contains(keys[0]) || held.Contains(keys[1]) ? 1 : 0) - (held.Contains(keys[2]) || held.Contains(keys[3]) ? 1 : 0);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s, so 50 frames move a body one second's worth of velocity; in Unity
        /// deltaTime is the measured time of the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }
}
