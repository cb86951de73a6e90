// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, styles, Event). Nothing is rendered:
// every text and control drawn in a frame is recorded for EngineHost, and the host's click, type
// and slider injections are answered by the matching control in the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, Repaint = 7, Layout = 8 }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum TextClipping { Overflow, Clip }
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public sealed class Event
    {
        public static Event current { get; internal set; }
        public EventType type { get; set; } = EventType.Repaint;
        public int button { get; set; }
        public Vector2 mousePosition { get; set; }
        public Vector2 delta { get; set; }
        /// <summary>
        /// Does nothing here; Unity's Use marks the event as used by changing its type to
        /// EventType.Used.
        /// </summary>
        public void Use() { }
    }

    public sealed class GUIContent
    {
        /// <summary>
        /// Makes a new empty content on each read, whereas Unity's GUIContent.none is one shared
        /// instance.
        /// </summary>
        public static GUIContent none => new GUIContent();
        public string text = "", tooltip = "";
        public Texture image;
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(Texture image) { this.image = image; }
        public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
    }

    public sealed class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; }
        internal GUIStyleState Copy() => (GUIStyleState)MemberwiseClone();
    }

    public sealed class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public GUIStyleState onNormal { get; set; } = new GUIStyleState();
        public GUIStyleState onHover { get; set; } = new GUIStyleState();
        public GUIStyleState onActive { get; set; } = new GUIStyleState();
        public GUIStyleState onFocused { get; set; } = new GUIStyleState();
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset border { get; set; } = new RectOffset();
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public TextClipping clipping { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; }
        public bool stretchWidth { get; set; }
        public bool stretchHeight { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }

        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            normal = other.normal.Copy(); hover = other.hover.Copy(); active = other.active.Copy(); focused = other.focused.Copy();
            onNormal = other.onNormal.Copy(); onHover = other.onHover.Copy(); onActive = other.onActive.Copy(); onFocused = other.onFocused.Copy();
            padding = other.padding; margin = other.margin; border = other.border; font = other.font;
            fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; clipping = other.clipping;
            wordWrap = other.wordWrap; richText = other.richText; stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
            fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight;
        }

        /// <summary>Size of the text in a fixed-width estimate: 0.6 of the font size per character.</summary>
        public Vector2 CalcSize(GUIContent content)
        {
            float size = fontSize > 0 ? fontSize : 13f;
            return new Vector2((content.text ?? "").Length * size * 0.6f, size * 1.5f);
        }
    }

    public sealed class GUISkin
    {
        public GUIStyle label = new GUIStyle(), button = new GUIStyle(), box = new GUIStyle(), textField = new GUIStyle(),
            window = new GUIStyle(), horizontalSlider = new GUIStyle(), scrollView = new GUIStyle(),
            verticalScrollbar = new GUIStyle(), verticalScrollbarThumb = new GUIStyle();
    }

    public sealed class GUILayoutOption { }

    public static class GUIUtility
    {
        public static int hotControl { get; set; }
        public static int keyboardControl { get; set; }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        /// <summary>
        /// Read-only here with blank styles, whereas Unity's GUI.skin can be assigned and starts
        /// with the built-in skin's styles.
        /// </summary>
        public static GUISkin skin { get; } = new GUISkin();
        public static Color color { get; set; } = Color.white;

        // What the current frame drew, and what the host asked the next frame's controls to return.
        internal static List<string> s_drawn = new List<string>(), s_lastDrawn = new List<string>();
        internal static string s_click;
        internal static int s_clickSkip;
        internal static Dictionary<int, string> s_type = new Dictionary<int, string>();
        internal static Dictionary<int, float> s_slide = new Dictionary<int, float>();
        internal static int s_fields, s_sliders;

        internal static void Text(string kind, string text)
        {
            if (!string.IsNullOrEmpty(text)) s_drawn.Add(kind + text);
        }

        /// <summary>True for the control the host clicked: the first whose text or tooltip matches, or the Nth for "TEXT #N".</summary>
        internal static bool Clicked(GUIContent c)
        {
            if (s_click == null || (s_click != c.text && s_click != c.tooltip) || s_clickSkip-- > 0) return false;
            s_click = null;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style) => Text("label: ", text);
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { }
        /// <summary>
        /// Does nothing, so windows never move under the mouse as Unity's DragWindow would make
        /// them.
        /// </summary>
        public static void DragWindow(Rect position) { }
    }

    public static class GUILayout
    {
        private static string Name(GUIContent c) => string.IsNullOrEmpty(c.text) ? c.tooltip : c.text;

        /// <summary>
        /// Width and the options below carry no value, so sizes passed to layout calls have no
        /// effect here, unlike Unity.
        /// </summary>
        public static GUILayoutOption Width(float w) => new GUILayoutOption();
        public static GUILayoutOption Height(float h) => new GUILayoutOption();
        public static GUILayoutOption MinHeight(float h) => new GUILayoutOption();
        public static GUILayoutOption ExpandHeight(bool expand) => new GUILayoutOption();

        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, GUIContent content, GUIStyle style, params GUILayoutOption[] options)
        {
            func(id);
            // The window function runs once and the rectangle comes back unchanged; Unity returns
            // the rectangle after layout and dragging.
            return screenRect;
        }

        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        /// <summary>
        /// Returns the given scroll position untouched; Unity returns it updated by wheel and
        /// scrollbar input.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scroll, GUIStyle style, params GUILayoutOption[] options) => scroll;
        public static void EndScrollView() { }
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }

        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Text("label: ", text);
        public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.Text("label: ", Name(content));

        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => Button(new GUIContent(text), style, options);

        public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.Text("button: ", Name(content));
            return GUI.Clicked(content);
        }

        public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.Text("toggle: ", text + (value ? " (on)" : " (off)"));
            return GUI.Clicked(new GUIContent(text)) ? !value : value;
        }

        public static string TextField(string text, params GUILayoutOption[] options)
        {
            int n = ++GUI.s_fields;
            GUI.s_drawn.Add("field " + n + ": " + text);
            return GUI.s_type.TryGetValue(n, out string typed) ? typed : text;
        }

        public static float HorizontalSlider(float value, float min, float max, params GUILayoutOption[] options)
        {
            int n = ++GUI.s_sliders;
            GUI.s_drawn.Add("slider " + n + ": " + value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
            return GUI.s_slide.TryGetValue(n, out float v) ? Mathf.Clamp(v, min, max) : value;
        }
    }
}
