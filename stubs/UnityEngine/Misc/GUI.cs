// Stand-in for UnityEngine's immediate-mode GUI: each OnGUI pass records its labels, fields and buttons for the text screen; a button clicked by its label returns true in the next pass, a field (named by the label drawn before it) returns the text typed into it (the engine is not rebuilt; see README).
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.white;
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

        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public GUIStyleState normal { get; } = new GUIStyleState();
    }

    public sealed class GUISkin : ScriptableObject
    {
        public GUIStyle label { get; set; } = new GUIStyle();
        public GUIStyle textField { get; set; } = new GUIStyle();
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

        /// <summary>
        /// The rectangle is ignored: this returns true only when a click is queued for this exact
        /// label text, unlike Unity, which tests the mouse against the position.
        /// </summary>
        public static bool Button(Rect _position, string _text) { return pressed(_text); }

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
        /// <summary>
        /// Width and Height drop their sizes, and the Begin and End calls here do nothing, so no
        /// layout happens, unlike Unity, which arranges the controls that follow by them.
        /// </summary>
        public static GUILayoutOption Width(float _width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float _height) { return new GUILayoutOption(); }
        public static void BeginHorizontal(params GUILayoutOption[] _options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] _options) { }
        public static void EndVertical() { }
        /// <summary>
        /// Returns the position it was given because nothing scrolls here, while Unity returns the
        /// position after the user scrolls.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 _scrollPosition, params GUILayoutOption[] _options) { return _scrollPosition; }
        public static void EndScrollView() { }
        public static void Label(string _text, params GUILayoutOption[] _options) { GUI.drawn("label", _text); }
        public static void Label(string _text, GUIStyle _style, params GUILayoutOption[] _options) { GUI.drawn("label", _text); }
        public static bool Button(string _text, params GUILayoutOption[] _options) { return GUI.pressed(_text); }
        public static string TextField(string _text, params GUILayoutOption[] _options) { return GUI.field(_text); }
        public static string TextField(string _text, GUIStyle _style, params GUILayoutOption[] _options) { return GUI.field(_text); }
        /// <summary>
        /// Flips the value only when a click is queued for its label text, while Unity flips it
        /// when the toggle itself is clicked.
        /// </summary>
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
