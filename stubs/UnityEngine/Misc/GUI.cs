// Stand-in for UnityEngine's immediate-mode GUI: each OnGUI pass records its labels, fields and buttons for the text screen; a button clicked by its label returns true in the next pass, a field (named by the label drawn before it) returns the text typed into it (the engine is not rebuilt; see README).
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.white;
        public Texture2D background { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle _other)
        {
            if (_other == null) return;
            fontSize = _other.fontSize;
            fontStyle = _other.fontStyle;
            alignment = _other.alignment;
            wordWrap = _other.wordWrap;
            richText = _other.richText;
            normal.textColor = _other.normal.textColor;
        }

        public string name { get; set; } = "";
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public GUIStyleState normal { get; } = new GUIStyleState();
        public GUIStyleState hover { get; } = new GUIStyleState();
        public GUIStyleState active { get; } = new GUIStyleState();
        public static GUIStyle none { get { return new GUIStyle(); } }
    }

    public sealed class GUISkin : ScriptableObject
    {
        public GUIStyle label { get; set; } = new GUIStyle();
        public GUIStyle button { get; set; } = new GUIStyle();
        public GUIStyle box { get; set; } = new GUIStyle();
        public GUIStyle textField { get; set; } = new GUIStyle();
        public GUIStyle textArea { get; set; } = new GUIStyle();
        public GUIStyle toggle { get; set; } = new GUIStyle();
        public GUIStyle window { get; set; } = new GUIStyle();
    }

    public class GUIContent
    {
        public GUIContent() { }
        public GUIContent(string _text) { text = _text; }
        public string text { get; set; } = "";
        public Texture image { get; set; }
        public string tooltip { get; set; } = "";
        public static GUIContent none { get { return new GUIContent(); } }
    }

    public sealed class GUILayoutOption
    {
    }

    public static class GUI
    {
        static GUISkin _g_skin;

        public static GUISkin skin
        {
            get { return _g_skin ?? (_g_skin = ScriptableObject.CreateInstance<GUISkin>()); }
            set { _g_skin = value; }
        }

        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static int depth { get; set; }
        public static bool changed { get; set; }

        public static void Label(Rect _position, string _text) { drawn("label", _text); }
        public static void Label(Rect _position, string _text, GUIStyle _style) { drawn("label", _text); }
        public static void Box(Rect _position, string _text) { drawn("label", _text); }
        public static void Box(Rect _position, string _text, GUIStyle _style) { drawn("label", _text); }
        public static bool Button(Rect _position, string _text) { return pressed(_text); }
        public static bool Button(Rect _position, string _text, GUIStyle _style) { return pressed(_text); }
        public static string TextField(Rect _position, string _text) { return field(_text); }
        public static string TextField(Rect _position, string _text, GUIStyle _style) { return field(_text); }
        public static bool Toggle(Rect _position, bool _value, string _text) { return pressed(_text) ? !_value : _value; }
        public static void DrawTexture(Rect _position, Texture _image) { }

        // ---- stand-in only: the pass the engine runs each frame, what it drew, and a click waiting for the next pass ----
        static List<KeyValuePair<string, string>> _g_pass = new List<KeyValuePair<string, string>>();
        static List<KeyValuePair<string, string>> _g_last = new List<KeyValuePair<string, string>>();
        static string _g_click;
        static string _g_label = "";
        static KeyValuePair<string, string>? _g_typed;

        internal static void drawn(string _kind, string _text)
        {
            _g_pass.Add(new KeyValuePair<string, string>(_kind, _text ?? ""));
            if (_kind == "label") _g_label = _text ?? "";
        }

        // A field is named by the label drawn before it in the pass ("input/<label>"); text typed into it comes back once.
        internal static string field(string _text)
        {
            string name = "input/" + _g_label;
            drawn(name, _text);
            if (_g_typed == null || _g_typed.Value.Key != name) return _text;
            string typed = _g_typed.Value.Value;
            _g_typed = null;
            changed = true;
            return typed;
        }

        internal static bool type(string _label, string _text)
        {
            foreach (KeyValuePair<string, string> kv in _g_last)
            {
                if (kv.Key != "input/" + _label) continue;
                _g_typed = new KeyValuePair<string, string>(kv.Key, _text ?? "");
                return true;
            }
            return false;
        }

        internal static bool pressed(string _text)
        {
            drawn("button", _text);
            if (_g_click == null || _g_click != (_text ?? "")) return false;
            _g_click = null;
            return true;
        }

        internal static void beginPass()
        {
            _g_pass = new List<KeyValuePair<string, string>>();
            _g_label = "";
        }

        internal static void endPass()
        {
            _g_last = _g_pass;
            _g_click = null;
            _g_typed = null;
        }

        internal static bool clickWaiting
        {
            get { return _g_click != null || _g_typed != null; }
        }

        internal static List<KeyValuePair<string, string>> lastPass
        {
            get { return _g_last; }
        }

        internal static bool click(string _label)
        {
            foreach (KeyValuePair<string, string> kv in _g_last)
            {
                if (kv.Key != "button" || kv.Value != _label) continue;
                _g_click = _label;
                return true;
            }
            return false;
        }

        internal static void reset()
        {
            _g_pass = new List<KeyValuePair<string, string>>();
            _g_last = _g_pass;
            _g_click = null;
            _g_typed = null;
        }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float _width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float _height) { return new GUILayoutOption(); }
        public static GUILayoutOption MinWidth(float _width) { return new GUILayoutOption(); }
        public static GUILayoutOption MinHeight(float _height) { return new GUILayoutOption(); }
        public static GUILayoutOption ExpandWidth(bool _expand) { return new GUILayoutOption(); }
        public static GUILayoutOption ExpandHeight(bool _expand) { return new GUILayoutOption(); }
        public static void BeginHorizontal(params GUILayoutOption[] _options) { }
        public static void BeginHorizontal(GUIStyle _style, params GUILayoutOption[] _options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] _options) { }
        public static void BeginVertical(GUIStyle _style, params GUILayoutOption[] _options) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect _screenRect) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 _scrollPosition, params GUILayoutOption[] _options) { return _scrollPosition; }
        public static void EndScrollView() { }
        public static void Space(float _pixels) { }
        public static void FlexibleSpace() { }
        public static void Label(string _text, params GUILayoutOption[] _options) { GUI.drawn("label", _text); }
        public static void Label(string _text, GUIStyle _style, params GUILayoutOption[] _options) { GUI.drawn("label", _text); }
        public static void Box(string _text, params GUILayoutOption[] _options) { GUI.drawn("label", _text); }
        public static bool Button(string _text, params GUILayoutOption[] _options) { return GUI.pressed(_text); }
        public static bool Button(string _text, GUIStyle _style, params GUILayoutOption[] _options) { return GUI.pressed(_text); }
        public static string TextField(string _text, params GUILayoutOption[] _options) { return GUI.field(_text); }
        public static string TextField(string _text, GUIStyle _style, params GUILayoutOption[] _options) { return GUI.field(_text); }
        public static string TextArea(string _text, params GUILayoutOption[] _options) { return GUI.field(_text); }
        public static bool Toggle(bool _value, string _text, params GUILayoutOption[] _options) { return GUI.pressed(_text) ? !_value : _value; }
    }

    public enum FontStyle
    {
        Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3
    }

    public enum TextAnchor
    {
        UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8
    }
}
