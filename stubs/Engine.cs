/*
 * Stand-in for the Unity engine's player loop, not Unity: the host (example/) registers scenes,
 * loads them and runs frames; each frame calls Start, Update and OnGUI on the scene's behaviours,
 * found by name whatever their access, as Unity finds them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
        public static readonly List<GameObject> objects = new List<GameObject> ();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
        internal static int? pendingScene;

        /// <summary>What GUI.Label and GUI.Button drew in the last frame.</summary>
        public static readonly List<(string text, Rect rect, bool button)> drawn = new List<(string, Rect, bool)> ();

        /// <summary>A point of the screen, in GUI coordinates, pressed in the next frame.</summary>
        public static Vector2? press;

        /// <summary>Drops every object of the scene and builds the scene registered under index.</summary>
        public static void LoadScene (int index)
        {
            objects.Clear ();
            behaviours.Clear ();
            scenes[index] ();
        }

        public static void Frame (params Touch[] touches)
        {
            Input.touches = touches;
            Time.deltaTime = 1f / 60f;
            foreach (var behaviour in behaviours.ToArray ())
            {
                if (behaviour.gameObject.activeSelf && !behaviour.started)
                {
                    behaviour.started = true;
                    Call (behaviour, "Start");
                }
            }
            Each ("Update");
            drawn.Clear ();
            Each ("OnGUI");
            press = null;
            if (pendingScene is int index)
            {
                pendingScene = null;
                LoadScene (index);
            }
        }

        static void Each (string message)
        {
            foreach (var behaviour in behaviours.ToArray ())
            {
                if (behaviour.gameObject.activeSelf)
                {
                    Call (behaviour, message);
                }
            }
        }

        internal static void Call (object target, string message, params object[] args)
        {
            MethodInfo method = target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke (target, method.GetParameters ().Length == 0 ? null : args);
            }
        }
    }
}
