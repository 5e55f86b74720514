// Stand-in for the Unity engine: values, settings, time, input, scene loading and the log, with only the
// members that the game and its host program call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    public struct Vector2
    {
        public float x, y;
    }

    // Held in memory for the run.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float time;
    }

    /// <summary>
    /// Only Escape is defined, unlike Unity's KeyCode, which lists every key.
    /// </summary>
    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keyDown == key;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // Takes effect at the end of the frame.
        public static void LoadLevel(string name)
        {
            Engine.pendingLevel = name;
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// This writes to standard output, where Unity writes to its console and player log.
        /// </summary>
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Button : Behaviour { }
}
