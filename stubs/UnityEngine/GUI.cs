// Stand-in for the engine's immediate-mode GUI: no renderer; each frame's repaint is recorded as lines
// for the host to print, and clicks, keys and typing from the host are answered.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }

    public class Sprite : Object { }
    public class GUISkin : Object { }

    public class GUIStyle
    {
        readonly string name;
        GUIStyle(string name) { this.name = name; }
        public static implicit operator GUIStyle(string str) => new GUIStyle(str);
    }

    public class GUIContent
    {
        public string text, tooltip;
        public Texture image;
        public GUIContent(string text) { this.text = text; }
        public GUIContent(Texture image) { this.image = image; }
        public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
        public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
        internal string Shown => !string.IsNullOrEmpty(text) ? text : image?.name ?? "";
    }

    public enum EventType { MouseDown, KeyDown, Repaint, Used }

    public class Event
    {
        public EventType type;
        public KeyCode keyCode;
        public char character;
        public static Event current { get; internal set; }

        /// <summary>The mouse in the coordinates of the current group or window under the current matrix.</summary>
        public Vector2 mousePosition => GUI.FromScreen(Input.mouse);

        /// <summary>A key press, from a name in brackets such as "[return]".</summary>
        public static Event KeyboardEvent(string key) => new Event { type = EventType.KeyDown, keyCode = Input.KeyOf(key.Trim('[', ']')) };

        public void Use() => type = EventType.Used;
        public override bool Equals(object obj) => obj is Event e && e.type == type && e.keyCode == keyCode;
        public override int GetHashCode() => ((int)type << 8) ^ (int)keyCode;
    }

    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint) => GUI.Scale(scale, pivotPoint);
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static float sx, sy, tx, ty;
        static Vector2 offset;
        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        static string nextControlName, focused;
        static List<string> drawn = new List<string>();

        public static GUISkin skin { get; set; }
        /// <summary>
        /// This is always empty in this stub; Unity gives the tooltip of the control under the
        /// mouse.
        /// </summary>
        public static string tooltip => "";
        /// <summary>
        /// The colour is only stored and no drawing reads it, whereas Unity tints controls with
        /// these colours.
        /// </summary>
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;

        internal static void Reset()
        {
            skin = null;
            focused = null;
            drawn = new List<string>();
        }

        /// <summary>OnGUI of every live script once for each input event of the frame, then once to repaint.</summary>
        internal static void RunPasses()
        {
            var scripts = Engine.SceneComponents(true);
            // No Layout event is sent before each pass, unlike Unity, which also calls OnGUI for
            // layout.
            foreach (var e in Input.events.Append(new Event { type = EventType.Repaint }))
            {
                if (e.type == EventType.Repaint) drawn = new List<string>();
                foreach (var c in scripts.Where(c => !c.destroyed))
                {
                    Event.current = e;
                    sx = sy = 1; tx = ty = 0;
                    offset = Vector2.zero;
                    groups.Clear();
                    nextControlName = null;
                    Engine.Call(c, "OnGUI");
                }
            }
            Engine.screen = drawn;
        }

        internal static void Scale(Vector2 s, Vector2 pivot)
        {
            tx += sx * pivot.x * (1 - s.x);
            ty += sy * pivot.y * (1 - s.y);
            sx *= s.x;
            sy *= s.y;
        }

        internal static Vector2 FromScreen(Vector2 p) => new Vector2((p.x - tx) / sx - offset.x, (p.y - ty) / sy - offset.y);

        static void Record(string kind, Rect r, string text)
        {
            if (Event.current.type != EventType.Repaint) return;
            float x = sx * (r.x + offset.x) + tx, y = sy * (r.y + offset.y) + ty;
            drawn.Add($"{kind} [{x:0},{y:0} {sx * r.width:0}x{sy * r.height:0}] {text?.Replace("\n", "\\n")}");
        }

        static bool Clicked(Rect r)
        {
            if (Event.current.type != EventType.MouseDown || !r.Contains(Event.current.mousePosition)) return false;
            Event.current.Use();
            return true;
        }

        public static void Label(Rect position, string text) => Record("label", position, text);
        public static void Label(Rect position, Texture image) => Record("label", position, image?.name);
        public static void Label(Rect position, GUIContent content) => Record("label", position, content.Shown);
        public static void Box(Rect position, string text) => Record("box", position, text);
        public static void DrawTexture(Rect position, Texture image) => Record("texture", position, image?.name);

        public static bool Button(Rect position, string text) => Button(position, new GUIContent(text));
        public static bool Button(Rect position, GUIContent content) => Button(position, content, "button");

        /// <summary>
        /// The style is ignored; only the content and the click are used.
        /// </summary>
        public static bool Button(Rect position, GUIContent content, GUIStyle style)
        {
            Record("button", position, content.Shown);
            return Clicked(position);
        }

        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Toggle(position, value, new GUIContent(text), style);

        public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style)
        {
            Record(value ? "toggle(on)" : "toggle(off)", position, content.Shown);
            return Clicked(position) ? !value : value;
        }

        public static void SetNextControlName(string name) => nextControlName = name;
        public static void FocusControl(string name) => focused = name;

        /// <summary>While focused, a printable character is added up to maxLength and Backspace removes the last.</summary>
        public static string TextField(Rect position, string text, int maxLength)
        {
            // Focus comes only from FocusControl; clicking a field does not focus it as it does in
            // Unity.
            bool hasFocus = nextControlName != null && nextControlName == focused;
            nextControlName = null;
            var e = Event.current;
            if (hasFocus && e.type == EventType.KeyDown)
            {
                if (e.keyCode == KeyCode.Backspace && text.Length > 0) { text = text.Substring(0, text.Length - 1); e.Use(); }
                else if (e.character != '\0' && !char.IsControl(e.character) && text.Length < maxLength) { text += e.character; e.Use(); }
            }
            Record("textfield", position, text);
            return text;
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Record("window", clientRect, text);
            BeginGroup(clientRect);
            func(id);
            EndGroup();
            return clientRect;
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(offset);
            offset = new Vector2(offset.x + position.x, offset.y + position.y);
        }

        public static void EndGroup() => offset = groups.Pop();
    }
}
