// Stand-in only: component look-ups inside the UI stand-in that never add blank components (GetComponent on a blank object does).
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class UIFind
    {
        internal static T get<T>(GameObject _go) where T : class
        {
            if (Object.isNull(_go)) return null;
            foreach (Component c in _go._m_components)
            {
                if (c is T t && !c._m_destroyed) return t;
            }
            return null;
        }

        internal static T get<T>(Component _c) where T : class
        {
            return Object.isNull(_c) ? null : get<T>(_c.gameObject);
        }

        internal static T inParent<T>(Transform _t) where T : class
        {
            for (; _t != null; _t = _t.parent)
            {
                T r = get<T>(_t.gameObject);
                if (r != null) return r;
            }
            return null;
        }

        internal static List<Component> all(GameObject _go)
        {
            List<Component> l = new List<Component>();
            if (Object.isNull(_go)) return l;
            foreach (Component c in _go._m_components)
            {
                if (!c._m_destroyed) l.Add(c);
            }
            return l;
        }
    }
}
