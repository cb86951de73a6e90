// Stand-in for the Unity engine's input, time, screen and cursor. The keys held in each frame
// are set by EngineHost; "down" and "up" are derived from the frame before.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Semicolon = 59, Equals = 61,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt, RightCommand = 309, LeftCommand = 310,
        Mouse0 = 323, Mouse1, Mouse2,
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Input
    {
        internal static HashSet<KeyCode> s_held = new HashSet<KeyCode>(), s_prev = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        public static Vector2 mouseScrollDelta { get; internal set; }
        public static bool GetKey(KeyCode k) => s_held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => s_held.Contains(k) && !s_prev.Contains(k);
        public static bool GetMouseButton(int b) => GetKey(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonDown(int b) => GetKeyDown(KeyCode.Mouse0 + b);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = EngineHost.FrameSeconds;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 here, whereas Unity reports the current screen or window size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Cursor
    {
        public static bool visible { get; set; }
        public static CursorLockMode lockState { get; set; }
    }
}
