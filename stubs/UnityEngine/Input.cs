// Stand-in for the engine's input devices: keys, buttons and axes from ProjectSettings/InputManager.asset,
// the mouse; the host presses and holds keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        None, Backspace, Return, Escape, Space, KeypadEnter,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        internal static readonly List<Event> events = new List<Event>();
        internal static Vector2 mouse;
        internal static bool mouseDown;
        static Dictionary<string, string[]> axes;

        internal static void Reset()
        {
            held.Clear();
            EndFrame();
            mouse = Vector2.zero;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            events.Clear();
            mouseDown = false;
        }

        /// <summary>A key by the input settings' name: "a", "escape", "return", "enter" (keypad), "backspace", "space", "1".</summary>
        internal static KeyCode KeyOf(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "enter": return KeyCode.KeypadEnter;
                case "": return KeyCode.None;
            }
            if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
            return Enum.TryParse(name, true, out KeyCode code) ? code : KeyCode.None;
        }

        /// <summary>Each axis: negative, positive, alternate negative, alternate positive key.</summary>
        static string[] Axis(string name)
        {
            if (axes == null)
            {
                axes = new Dictionary<string, string[]>();
                string[] current = null;
                foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "InputManager.asset")))
                {
                    var parts = line.Trim().TrimStart('-', ' ').Split(':', 2);
                    if (parts.Length < 2) continue;
                    int slot = Array.IndexOf(new[] { "negativeButton", "positiveButton", "altNegativeButton", "altPositiveButton" }, parts[0]);
                    if (parts[0] == "m_Name") axes[parts[1].Trim()] = current = new string[4];
                    else if (slot >= 0 && current != null) current[slot] = parts[1].Trim();
                }
            }
            if (!axes.TryGetValue(name, out var keys)) throw new ArgumentException("Input Axis " + name + " is not setup.");
            return keys;
        }

        static bool Down(string key) => KeyOf(key ?? "") is var code && code != KeyCode.None && (held.Contains(code) || pressed.Contains(code));

        public static float GetAxis(string axisName)
        {
            var k = Axis(axisName);
            // Keys give -1, 0 or 1 at once; Unity smooths keyboard axes by sensitivity and
            // gravity, which only GetAxisRaw skips.
            return (Down(k[1]) || Down(k[3]) ? 1 : 0) - (Down(k[0]) || Down(k[2]) ? 1 : 0);
        }

        public static bool GetButtonDown(string buttonName) => Axis(buttonName).Any(k => k != null && pressed.Contains(KeyOf(k)));
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        /// <summary>
        /// Only the left button, 0, is tracked; any other button always gives false here.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }
}
