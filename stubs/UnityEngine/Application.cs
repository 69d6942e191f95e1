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

    /// <summary>A 1920x1080 full-screen display; SetResolution changes what width, height and fullScreen answer.</summary>
    public static class Screen
    {
        static readonly Resolution[] all =
        {
            new Resolution { width = 1280, height = 720 },
            new Resolution { width = 1366, height = 768 },
            new Resolution { width = 1600, height = 900 },
            new Resolution { width = 1920, height = 1080 },
        };

        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; set; } = true;

        public static Resolution[] resolutions
        {
            get { return (Resolution[])all.Clone(); }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        internal static void ResetState()
        {
            SetResolution(1920, 1080, true);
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
