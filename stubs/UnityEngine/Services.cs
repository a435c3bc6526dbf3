// Stand-in for Unity's static services (not Unity's code): Time, Screen, GUI, RenderSettings,
// AudioListener, Debug, PlayerPrefs (kept in memory) and Application. What they are only asked to
// do (a URL opened, a quit, a texture drawn) is kept where the host or a test can read it.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's length times timeScale, so timers stand still while paused.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
    }

    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);
        public static int depth;

        /// <summary>The last DrawTexture call, with the GUI.color it was drawn in.</summary>
        public static (Texture texture, Rect position, Color color) lastDrawn { get; private set; }

        public static void DrawTexture(Rect position, Texture image)
        {
            lastDrawn = (image, position, color);
        }

        internal static void Reset()
        {
            color = new Color(1, 1, 1, 1);
            depth = 0;
            lastDrawn = default;
        }
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        public static string openedURL { get; internal set; }
        public static bool quitRequested { get; internal set; }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }
    }
}
