// Stand-in only: blank placeholders for missing art; a component asked of a blank object is added with its fields filled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Blank
    {
        const int MAX_DEPTH = 4;

        internal static GameObject prefab(string _name)
        {
            GameObject go = new GameObject(_name, true, true);
            go._m_isBlank = true;
            return go;
        }

        // A view file: the paths of a window's objects that start inactive, one a line; the rest of the window is blank.
        internal static GameObject view(string _name, string _text)
        {
            GameObject go = prefab(_name);
            foreach (string line in _text.Split('\n'))
            {
                GameObject c = go;
                foreach (string part in line.Trim().Split('/', StringSplitOptions.RemoveEmptyEntries)) c = child(c, part);
                if (c != go) c._m_activeSelf = false;
            }
            return go;
        }

        internal static GameObject child(GameObject _parent, string _name)
        {
            Transform t = _parent._m_transform.findNoCreate(_name);
            if (t != null) return t._m_go;
            GameObject go = new GameObject(_name, _parent._m_isAsset, true);
            go._m_isBlank = true;
            go._m_transform._m_parent = _parent._m_transform;
            _parent._m_transform._m_children.Add(go._m_transform);
            if (!go._m_isAsset) Engine.refresh(go);
            return go;
        }

        internal static Component addFor(GameObject _go, Type _type)
        {
            return add(_go, _type, 0);
        }

        static Component add(GameObject _go, Type _type, int _depth)
        {
            if (_type == typeof(Transform) || _type == typeof(RectTransform)) return Engine.toRect(_go);
            if (!typeof(Component).IsAssignableFrom(_type) || _type.IsAbstract || _type.IsInterface || _type.ContainsGenericParameters) return null;
            foreach (Component c in _go._m_components)
            {
                if (_type.IsInstanceOfType(c) && !c._m_destroyed) return c;
            }
            return Engine.addComponent(_go, _type, c => fill(c, _go, _depth));
        }

        internal static void fillScene(Component _c, GameObject _go)
        {
            fill(_c, _go, 0);
        }

        static void fill(object _target, GameObject _go, int _depth)
        {
            foreach (FieldInfo f in Cloner.serializedFields(_target.GetType()))
            {
                object v = f.GetValue(_target);
                object n = value(f.FieldType, v, _go, f.Name, _depth);
                if (n != v) f.SetValue(_target, n);
            }
        }

        /// <summary>
        /// Unlike Unity, where an unassigned reference stays null, an empty object reference gets a
        /// blank: a GameObject or component field gets a child named after the field, and another
        /// asset type gets a new blank of that name, until MAX_DEPTH (4) levels of nesting.
        /// </summary>
        static object value(Type _t, object _v, GameObject _go, string _name, int _depth)
        {
            if (_t == typeof(string)) return _v ?? "";
            if (_t.IsValueType) return _v;
            if (_v is Object o && !Object.isNull(o)) return _v;
            if (_depth >= MAX_DEPTH) return _v;
            if (_t == typeof(GameObject)) return child(_go, _name);
            if (typeof(Component).IsAssignableFrom(_t)) return add(child(_go, _name), _t, _depth + 1);
            if (typeof(Object).IsAssignableFrom(_t)) return asset(_t, _name);
            // An empty array or list of a fillable type gets one blank element, where Unity leaves
            // it empty.
            if (_t.IsArray)
            {
                Type et = _t.GetElementType();
                if (_v is Array a && a.Length > 0) return _v;
                if (!fillable(et)) return _v ?? Array.CreateInstance(et, 0);
                Array n = Array.CreateInstance(et, 1);
                n.SetValue(value(et, null, _go, _name, _depth), 0);
                return n;
            }
            if (_t.IsGenericType && _t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = _t.GetGenericArguments()[0];
                IList l = (IList)(_v ?? Activator.CreateInstance(_t));
                if (l.Count == 0 && fillable(et)) l.Add(value(et, null, _go, _name, _depth));
                return l;
            }
            if (Cloner.isSerializableClass(_t))
            {
                object n = _v ?? Activator.CreateInstance(_t, true);
                fill(n, _go, _depth + 1);
                return n;
            }
            return _v;
        }

        static bool fillable(Type _t)
        {
            return typeof(Object).IsAssignableFrom(_t) && !_t.IsAbstract || Cloner.isSerializableClass(_t);
        }

        internal static Object asset(Type _t, string _name)
        {
            if (_t == typeof(GameObject) || _t == typeof(Object)) return prefab(_name);
            if (typeof(Component).IsAssignableFrom(_t))
            {
                GameObject go = prefab(_name);
                return go.GetComponent(_t);
            }
            if (_t.IsAbstract) return null;
            Object r;
            if (typeof(ScriptableObject).IsAssignableFrom(_t)) r = ScriptableObject.CreateInstance(_t);
            else if (_t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null) r = (Object)Activator.CreateInstance(_t, true);
            else return null;
            r.name = _name;
            return r;
        }
    }
}
