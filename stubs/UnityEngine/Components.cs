// A plain stand-in of the Unity components that src/ uses; not the engine.
// The screen and the speaker are stand-ins too: a Text prints what it is set to, an AudioSource
// the clip it plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    // A box of this size around its object's position.
    public class Collider2D : Component
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class Collision2D
    {
        // The other object.
        public GameObject gameObject;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.GetValueOrDefault(name);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
            if (clip) Console.WriteLine("♪ " + clip.name);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    namespace UI
    {
        public class Text : Component
        {
            string shown;

            public string text
            {
                get { return shown; }
                set
                {
                    shown = value;
                    Console.WriteLine(name + ": " + value);
                }
            }
        }

        public class Image : Component
        {
            public Sprite sprite;
        }
    }
}
