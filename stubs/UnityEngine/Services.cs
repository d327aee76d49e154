// Stand-in for the Unity engine's services (not the engine): time, input, GUI, player prefs, screen,
// device, application, logging and gizmos, as far as the scripts call them. The host sets
// the input, the device and the GUI presses, and reads what a frame drew.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeSinceLevelLoad;
    }

    /// <summary>What the host sets for one frame.</summary>
    public static class Input
    {
        public static readonly HashSet<string> keysUp = new HashSet<string>();
        public static readonly HashSet<int> mouseButtonsUp = new HashSet<int>();
        public static bool anyKey;

        public static bool GetKeyUp(string key) => keysUp.Contains(key);
        public static bool GetMouseButtonUp(int button) => mouseButtonsUp.Contains(button);
    }

    public static class GUI
    {
        public static Color color = Color.white;
        /// <summary>Each text the frame drew, labels and buttons alike.</summary>
        public static readonly List<string> texts = new List<string>();
        public static readonly List<(Texture texture, float alpha)> textures = new List<(Texture, float)>();
        /// <summary>The button the host presses this frame: its text, and which of the buttons with
        /// that text, counting from 0.</summary>
        public static string press;
        public static int pressOccurrence;
        /// <summary>What the host types into a text field this frame.</summary>
        public static string typed;

        public static void Label(Rect position, string text) => texts.Add(text);
        public static void DrawTexture(Rect position, Texture image) => textures.Add((image, color.a));

        internal static bool Pressed(string text)
        {
            texts.Add(text);
            if (text != press) return false;
            if (pressOccurrence-- > 0) return false;
            press = null;
            return true;
        }
    }

    public static class GUILayout
    {
        public static void Label(string text) => GUI.texts.Add(text);
        public static bool Button(string text) => GUI.Pressed(text);
        public static string TextField(string text) => GUI.typed ?? text;
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        public static void Space(float pixels) { }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteKey(string key) => values.Remove(key);
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
        /// <summary>The device's native resolution, which the host sets.</summary>
        public static Resolution currentResolution = new Resolution { width = 1024, height = 768 };

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum iPhoneGeneration
    {
        Unknown, iPhone4, iPhone4S, iPhone5, iPhone5C, iPhone5S, iPodTouch5Gen,
        iPad2Gen, iPad3Gen, iPad4Gen, iPad5Gen, iPadMini1Gen, iPadMini2Gen
    }

    /// <summary>The device the host sets.</summary>
    public static class iPhoneSettings
    {
        public static iPhoneGeneration generation;
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static bool isEditor;

        /// <summary>Scenes are not written: the level is named and its clock restarts.</summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Time.timeSinceLevelLoad = 0;
            Debug.Log("LoadLevel: " + name);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Gizmos
    {
        public static Color color;
        public static readonly List<(Vector3 from, Vector3 to)> lines = new List<(Vector3, Vector3)>();

        public static void DrawLine(Vector3 from, Vector3 to) => lines.Add((from, to));
    }
}
