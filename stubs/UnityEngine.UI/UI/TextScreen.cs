// Stand-in only (not Unity API): the active UI (and the last OnGUI pass, under gui/) shown as text, and clicks/typing by path, for the host and tests;
// shown siblings of one name are told apart from the second on (name#2).
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public static class TextScreen
    {
        public static string Render()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Transform root in roots()) render(root, root.name, sb);
            foreach (KeyValuePair<string, string> kv in GUI.lastPass)
            {
                if (kv.Key == "button") sb.Append("gui/").Append(oneLine(kv.Value)).Append(" [button]\n");
                else if (kv.Key.StartsWith("input/")) sb.Append("gui/").Append(oneLine(kv.Key.Substring(6))).Append(" [input]: ").Append(oneLine(kv.Value)).Append('\n');
                else if (kv.Value.Trim().Length > 0) sb.Append("gui: ").Append(oneLine(kv.Value)).Append('\n');
            }
            return sb.ToString();
        }

        public static bool Click(string path)
        {
            if (path != null && path.StartsWith("gui/")) return GUI.click(path.Substring(4));
            Component target = find(path, c => (c is Button || c is Toggle) && ((Selectable)c).IsInteractable());
            GameObject go = target != null ? target.gameObject : null;
            if (go == null)
            {
                Component other = find(path, c => c is IPointerClickHandler && !(c is Selectable));
                go = other != null ? other.gameObject : null;
            }
            if (go == null) return false;
            PointerEventData data = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(go, data, ExecuteEvents.pointerDownHandler);
            ExecuteEvents.Execute(go, data, ExecuteEvents.pointerUpHandler);
            ExecuteEvents.Execute(go, data, ExecuteEvents.pointerClickHandler);
            return true;
        }

        public static bool Type(string path, string text)
        {
            if (path != null && path.StartsWith("gui/")) return GUI.type(path.Substring(4), text);
            InputField input = (InputField)find(path, c => c is InputField && ((InputField)c).IsInteractable() && !((InputField)c).readOnly);
            if (input == null) return false;
            input.ActivateInputField();
            input.text = text;
            input.DeactivateInputField();
            return true;
        }

        private static IEnumerable<Transform> roots()
        {
            foreach (GameObject go in Engine.sceneObjects())
            {
                if (go != null && go.transform.parent == null) yield return go.transform;
            }
        }

        private static bool shown(Transform _t)
        {
            if (!_t.gameObject.activeInHierarchy) return false;
            CanvasGroup g = UIFind.get<CanvasGroup>(_t);
            return g == null || !g.enabled || g.alpha > 0f;
        }

        private static void render(Transform _t, string _path, StringBuilder _sb)
        {
            if (!shown(_t)) return;
            foreach (Component c in UIFind.all(_t.gameObject))
            {
                Behaviour b = c as Behaviour;
                if (b == null || !b.enabled && !(b is Selectable)) continue;
                string line = describe(c);
                if (line != null) _sb.Append(_path).Append(line).Append('\n');
            }
            for (int i = 0; i < _t.childCount; i++)
            {
                Transform child = _t.GetChild(i);
                render(child, _path + "/" + segment(_t, child), _sb);
            }
        }

        // A child's name in a path; a name that shown children repeat takes its place from the second on (itemTemplate#2).
        private static string segment(Transform _parent, Transform _child)
        {
            int before = 0;
            for (int i = 0; i < _parent.childCount && _parent.GetChild(i) != _child; i++)
            {
                if (_parent.GetChild(i).name == _child.name && shown(_parent.GetChild(i))) before++;
            }
            return before == 0 ? _child.name : _child.name + "#" + (before + 1);
        }

        private static string oneLine(string _s) { return _s.Replace("\r\n", "\n").Replace("\n", " | "); }

        private static string describe(Component _c)
        {
            Text txt = _c as Text;
            if (txt != null)
            {
                InputField owner = UIFind.inParent<InputField>(txt.transform);
                if (owner != null && (owner.textComponentRaw == txt || owner.placeholder == txt)) return null;
                string s = txt.shownText;
                return s.Trim().Length == 0 ? null : ": " + oneLine(s);
            }
            Selectable sel = _c as Selectable;
            // A bare Selectable (what a look-up on a blank object adds) shows nothing itself: its object's click shows.
            if (sel == null) return _c is IPointerClickHandler && (UIFind.get<Selectable>(_c)?.GetType() ?? typeof(Selectable)) == typeof(Selectable) ? " [click]" : null;
            string off = sel.enabled && sel.IsInteractable() ? "" : " (disabled)";
            if (sel is Button) return " [button" + off + "]";
            if (sel is Toggle) return " [toggle " + (((Toggle)sel).isOn ? "on" : "off") + off + "]";
            if (sel is Slider) return " [slider " + ((Slider)sel).value.ToString(CultureInfo.InvariantCulture) + off + "]";
            InputField input = sel as InputField;
            if (input == null) return null;
            string shownText = input.displayText;
            Text hint = input.placeholder as Text;
            if (shownText.Length == 0 && hint != null && hint.enabled && hint.text.Length > 0) return " [input" + off + "]:  (hint: " + oneLine(hint.shownText) + ")";
            return " [input" + off + "]: " + oneLine(shownText);
        }

        private delegate bool Match(Component c);

        private static Component find(string _path, Match _match)
        {
            if (string.IsNullOrEmpty(_path)) return null;
            string want = _path.Trim('/');
            Component suffixHit = null;
            foreach (Transform root in roots())
            {
                Component exact = search(root, root.name, want, _match, ref suffixHit);
                if (exact != null) return exact;
            }
            return suffixHit;
        }

        private static Component search(Transform _t, string _path, string _want, Match _match, ref Component _suffixHit)
        {
            if (!shown(_t)) return null;
            bool exact = _path == _want;
            if (exact || _path.EndsWith("/" + _want))
            {
                foreach (Component c in UIFind.all(_t.gameObject))
                {
                    Behaviour b = c as Behaviour;
                    if (b == null || !b.isActiveAndEnabled || !_match(c)) continue;
                    if (exact) return c;
                    if (_suffixHit == null) _suffixHit = c;
                    break;
                }
            }
            for (int i = 0; i < _t.childCount; i++)
            {
                Transform child = _t.GetChild(i);
                Component hit = search(child, _path + "/" + segment(_t, child), _want, _match, ref _suffixHit);
                if (hit != null) return hit;
            }
            return null;
        }
    }
}
