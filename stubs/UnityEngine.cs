/*
 * Stand-in for the Unity engine, not Unity: only the UnityEngine, UnityEngine.UI and
 * UnityEngine.SceneManagement members that the game's scripts, the SwipeManager and the example
 * call. No physics, rendering or sound: it holds the state the scripts read, and Engine (Engine.cs)
 * calls their messages.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies a GameObject into the scene: name with "(Clone)", tag, position, scale.</summary>
        public static Object Instantiate (Object original)
        {
            // Only name, tag, position and scale are copied, with no components, unlike Unity,
            // which copies every component. Anything but a GameObject fails the cast here, where
            // Unity accepts any Object.
            var source = (GameObject)original;
            var copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component> ();

        public GameObject (string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add (this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive (bool value)
        {
            activeSelf = value;
        }

        public static GameObject Find (string name)
        {
            return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
        }

        public T GetComponent<T> () where T : Component
        {
            return components.OfType<T> ().FirstOrDefault ();
        }

        /// <summary>Adds a component and runs its Awake.</summary>
        public T AddComponent<T> () where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add (component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add (behaviour);
            }
            // Awake runs here even on an inactive object, unlike Unity, which waits until the
            // object is active.
            Engine.Call (component, "Awake");
            return component;
        }

        /// <summary>Calls the named message on every component of this object that has it.</summary>
        public void SendMessage (string methodName, object value)
        {
            foreach (var component in components.ToArray ())
            {
                Engine.Call (component, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T> () where T : Component
        {
            return gameObject.GetComponent<T> ();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    /// <summary>A child's world position is its parent's position plus its own offset; no rotation.</summary>
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3 (1f, 1f, 1f);

        public Vector3 position
        {
            // A parent's scale is ignored too, unlike Unity, whose world position scales the local
            // offset by the parents' scales.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Transform FindChild (string name)
        {
            return Engine.objects.FirstOrDefault (o => o.transform.parent == this && o.name == name)?.transform;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3 (float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator + (Vector3 a, Vector3 b)
        {
            return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator - (Vector3 a, Vector3 b)
        {
            return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
        }

        /// <summary>Equal when less than 0.00001 apart.</summary>
        public static bool operator == (Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
        }

        public static bool operator != (Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals (object other)
        {
            return other is Vector3 v && this == v;
        }

        public override int GetHashCode ()
        {
            return 0;
        }

        public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
        {
            t = t < 0f ? 0f : t > 1f ? 1f : t;
            return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString ()
        {
            return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2 (float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static Touch[] touches = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch (int index)
        {
            return touches[index];
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Mathf
    {
        public static float Abs (float f)
        {
            return System.Math.Abs (f);
        }

        public static float Floor (float f)
        {
            return (float)System.Math.Floor (f);
        }

        public static int FloorToInt (float f)
        {
            return (int)System.Math.Floor (f);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random ();

        /// <summary>min included, max excluded.</summary>
        public static int Range (int min, int max)
        {
            return random.Next (min, max);
        }
    }

    public struct Keyframe
    {
        public float time, value;

        public Keyframe (float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    /// <summary>Straight lines between keyframes, held at the ends.</summary>
    public class AnimationCurve
    {
        readonly Keyframe[] keys;

        public AnimationCurve (params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public float Evaluate (float time)
        {
            if (time <= keys[0].time)
            {
                return keys[0].value;
            }
            for (int i = 1; i < keys.Length; i++)
            {
                if (time <= keys[i].time)
                {
                    Keyframe a = keys[i - 1], b = keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            }
            return keys[keys.Length - 1].value;
        }
    }

    public class Animation : Component
    {
        public string lastPlayed;

        public void Play (string animation)
        {
            lastPlayed = animation;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip lastPlayed;

        public void PlayOneShot (AudioClip clip)
        {
            lastPlayed = clip;
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct Color
    {
    }

    public class GUIText : Component
    {
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect (float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;

        public GUIStyle GetStyle (string styleName)
        {
            return customStyles.First (s => s.name == styleName);
        }
    }

    /// <summary>Records what it draws in a frame, in Engine.drawn.</summary>
    public static class GUI
    {
        public static GUISkin skin;

        public static void Label (Rect position, string text, GUIStyle style)
        {
            // The style is ignored and nothing is drawn; only the text and rect are recorded.
            Engine.drawn.Add ((text, position, false));
        }

        /// <summary>True in the frame in which the host's press lies inside position.</summary>
        public static bool Button (Rect position, string text, GUIStyle style)
        {
            Engine.drawn.Add ((text, position, true));
            return Engine.press is Vector2 p && p.x >= position.x && p.x < position.x + position.width
                && p.y >= position.y && p.y < position.y + position.height;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are plain writable fields, unlike Unity's read-only width and height, so the host
        /// can set the screen size.
        /// </summary>
        public static int width, height, sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    /// <summary>Lasts for the life of the process, across scene loads.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

        public static int GetInt (string key)
        {
            return values.TryGetValue (key, out int value) ? value : 0;
        }

        public static void SetInt (string key, int value)
        {
            values[key] = value;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Builds the scene registered under sceneBuildIndex again at the end of this frame.</summary>
        public static void LoadScene (int sceneBuildIndex)
        {
            Engine.pendingScene = sceneBuildIndex;
        }
    }
}
