// Stand-in for the Unity engine: the player loop that Unity runs. Engine is not part of Unity's API;
// the host program drives it (Frame, Press, SceneLoader).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> Objects = new List<GameObject>();
        public static Action<string> SceneLoader;
        internal static string pendingLevel;
        internal static KeyCode? keyDown;
        static KeyCode? pressed;
        static int frame;
        static List<Routine> routines = new List<Routine>();

        class Routine
        {
            public IEnumerator it;
            public float resumeAt;
            public int queued;
        }

        public static void Press(KeyCode key)
        {
            pressed = key;
        }

        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            keyDown = pressed;
            pressed = null;
            var scripts = new List<MonoBehaviour>();
            foreach (var o in Objects.ToArray())
                foreach (var c in o.components)
                    if (c is MonoBehaviour)
                        scripts.Add((MonoBehaviour)c);
            foreach (var s in scripts)
                if (s.gameObject.activeInHierarchy && !s.started)
                {
                    s.started = true;
                    // For a Start that returns IEnumerator, Invoke only creates the enumerator,
                    // whereas Unity runs such a Start as a coroutine.
                    Call(s, "Start");
                }
            foreach (var s in scripts)
                if (s.gameObject.activeInHierarchy && s.started)
                    Call(s, "Update");
            // Routines are not tied to their script's object, so hiding that object does not stop
            // them, unlike in Unity.
            foreach (var r in routines.ToArray())
                if (r.queued < frame && Time.time >= r.resumeAt)
                {
                    routines.Remove(r);
                    Resume(r.it);
                }
            keyDown = null;
            if (pendingLevel != null)
            {
                Objects.Clear();
                routines.Clear();
                Application.loadedLevelName = pendingLevel;
                pendingLevel = null;
                SceneLoader(Application.loadedLevelName);
            }
        }

        static void Call(MonoBehaviour script, string method)
        {
            var m = script.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null)
                m.Invoke(script, null);
        }

        internal static void Resume(IEnumerator it)
        {
            if (!it.MoveNext())
                return;
            var wait = it.Current as WaitForSeconds;
            routines.Add(new Routine { it = it, resumeAt = Time.time + (wait == null ? 0 : wait.seconds), queued = frame });
        }
    }
}
