// Stand-in for the game engine's API (not the engine): Input answered from a queue that the host or a test fills, KeyCode with the engine's numbers, Event for OnGUI.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// PressKey queues a press for the next Step: during that frame GetKeyDown (GetMouseButtonDown)
    /// and GetKey answer true and anyKeyDown is true; in the frame after, GetMouseButtonUp is true.
    /// Mouse button b is the key KeyCode.Mouse0 + b. HoldKey keeps GetKey true until released.
    /// </summary>
    public static class Input
    {
        static HashSet<KeyCode> queued = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static HashSet<KeyCode> up = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; private set; }

        public static bool anyKeyDown
        {
            get { return down.Count > 0; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetKey(KeyCode key)
        {
            return down.Contains(key) || held.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return down.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return up.Contains(KeyCode.Mouse0 + button);
        }

        /// <summary>The value last set with SetAxis (0 if never set).</summary>
        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float v) ? v : 0f;
        }

        // ---- driver ----

        public static void PressKey(KeyCode key)
        {
            queued.Add(key);
        }

        public static void HoldKey(KeyCode key, bool isHeld)
        {
            if (isHeld) held.Add(key);
            else held.Remove(key);
        }

        public static void SetMousePosition(Vector3 position)
        {
            mousePosition = position;
        }

        /// <summary>Stays until set again (set "Mouse ScrollWheel" back to 0 to stop scrolling).</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void BeginFrame()
        {
            up = down;
            down = queued;
            queued = new HashSet<KeyCode>();
        }

        internal static void ResetState()
        {
            queued.Clear();
            down.Clear();
            up.Clear();
            held.Clear();
            axes.Clear();
            mousePosition = default(Vector3);
        }
    }

    public enum EventType
    {
        KeyDown = 4,
    }

    /// <summary>The event OnGUI handles; Engine.TypeKey makes one.</summary>
    public class Event
    {
        public static Event current { get; set; }

        public EventType type { get; set; }
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
    }

    /// <summary>The engine's key numbers (letters and digits are their ASCII codes). A to Z and Alpha0 to Alpha9 are complete because the code tests those ranges.</summary>
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        Alpha4 = 52,
        Alpha5 = 53,
        Alpha6 = 54,
        Alpha7 = 55,
        Alpha8 = 56,
        Alpha9 = 57,
        A = 97,
        B = 98,
        C = 99,
        D = 100,
        E = 101,
        F = 102,
        G = 103,
        H = 104,
        I = 105,
        J = 106,
        K = 107,
        L = 108,
        M = 109,
        N = 110,
        O = 111,
        P = 112,
        Q = 113,
        R = 114,
        S = 115,
        T = 116,
        U = 117,
        V = 118,
        W = 119,
        X = 120,
        Y = 121,
        Z = 122,
        Keypad1 = 257,
        Keypad2 = 258,
        Keypad3 = 259,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        LeftShift = 304,
        LeftControl = 306,
        LeftAlt = 308,
        Mouse0 = 323,
    }
}
