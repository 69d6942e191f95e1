// Stand-in for the game engine's API (not the engine): Application, Screen, Debug (writes to the console).
using System;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        English = 10,
        Russian = 30,
    }

    public static class Application
    {
        /// <summary>English, so runs are the same on every machine.</summary>
        public static SystemLanguage systemLanguage
        {
            get { return SystemLanguage.English; }
        }

        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Ignored, as in the engine's editor: it is only written to the console.</summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
        }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    /// <summary>
    /// A 1920x1080 full-screen display. SetResolution's size and window mode are kept with the
    /// stored settings (PlayerPrefs), as the engine keeps them, and come back at the next start.
    /// </summary>
    public static class Screen
    {
        const string WidthKey = "Screenmanager Resolution Width", HeightKey = "Screenmanager Resolution Height", ModeKey = "Screenmanager Fullscreen mode";

        static readonly Resolution[] all =
        {
            new Resolution { width = 1280, height = 720 },
            new Resolution { width = 1366, height = 768 },
            new Resolution { width = 1600, height = 900 },
            new Resolution { width = 1920, height = 1080 },
        };

        public static int width
        {
            get { return PlayerPrefs.HasKey(WidthKey) ? PlayerPrefs.GetInt(WidthKey) : 1920; }
        }

        public static int height
        {
            get { return PlayerPrefs.HasKey(HeightKey) ? PlayerPrefs.GetInt(HeightKey) : 1080; }
        }

        public static bool fullScreen
        {
            get { return !PlayerPrefs.HasKey(ModeKey) || PlayerPrefs.GetInt(ModeKey) == 1; }
        }

        public static Resolution[] resolutions
        {
            get { return (Resolution[])all.Clone(); }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            PlayerPrefs.SetInt(WidthKey, width);
            PlayerPrefs.SetInt(HeightKey, height);
            PlayerPrefs.SetInt(ModeKey, fullscreen ? 1 : 0);
        }
    }

    /// <summary>Log to standard output; warnings, errors and exceptions to standard error.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }

        internal static void LogException(Exception exception)
        {
            Console.Error.WriteLine("Exception: " + exception);
        }
    }
}
