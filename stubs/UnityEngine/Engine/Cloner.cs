// Stand-in only: the deep copy behind Object.Instantiate and the serialized-field rules it shares with Blank.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> _g_fields = new Dictionary<Type, FieldInfo[]>();
        static readonly Assembly _g_engine = typeof(Object).Assembly;

        internal static Object instantiate(Object _original, Transform _parent, bool _worldStays, Vector3? _pos, Quaternion? _rot)
        {
            if (Object.isNull(_original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = _original as GameObject ?? (_original as Component)?.gameObject;
            if (srcGo == null)
            {
                Object copy = _original.shallowCopy();
                copy.name = _original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = cloneTree(srcGo._m_transform, null, map, pairs);
            foreach (var kv in pairs)
            {
                if (kv.Key is Transform st) copyTransform(st, (Transform)kv.Value);
                else copyFields(kv.Key, kv.Value, map, 0);
            }
            root.name = srcGo.name + "(Clone)";
            if (_parent != null)
            {
                root._m_transform.setParent(_parent, _worldStays, false);
            }
            if (_pos.HasValue) root._m_transform.position = _pos.Value;
            if (_rot.HasValue) root._m_transform.rotation = _rot.Value;
            Engine.refresh(root);
            return (Object)map[_original];
        }

        static GameObject cloneTree(Transform _src, Transform _parent, Dictionary<object, object> _map, List<KeyValuePair<Component, Component>> _pairs)
        {
            GameObject s = _src._m_go;
            GameObject d = new GameObject(s.name, false, _src is RectTransform);
            d._m_activeSelf = s._m_activeSelf;
            d.layer = s.layer;
            d.tag = s.tag;
            d._m_isBlank = s._m_isBlank;
            _map[s] = d;
            if (_parent != null)
            {
                d._m_transform._m_parent = _parent;
                _parent._m_children.Add(d._m_transform);
            }
            foreach (Component c in s._m_components)
            {
                if (c._m_destroyed) continue;
                Component n;
                if (c is Transform) n = d._m_transform;
                else
                {
                    n = (Component)Activator.CreateInstance(c.GetType(), true);
                    n._m_go = d;
                    d._m_components.Add(n);
                    if (c is Behaviour b) ((Behaviour)n)._m_enabled = b._m_enabled;
                }
                _map[c] = n;
                _pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform ch in _src._m_children) cloneTree(ch, d._m_transform, _map, _pairs);
            return d;
        }

        static void copyTransform(Transform _s, Transform _d)
        {
            _d._m_localPosition = _s._m_localPosition;
            _d._m_localRotation = _s._m_localRotation;
            _d._m_localScale = _s._m_localScale;
            if (_s is RectTransform sr && _d is RectTransform dr)
            {
                dr._m_anchorMin = sr._m_anchorMin;
                dr._m_anchorMax = sr._m_anchorMax;
                dr._m_pivot = sr._m_pivot;
                dr._m_sizeDelta = sr._m_sizeDelta;
            }
        }

        internal static FieldInfo[] serializedFields(Type _type)
        {
            lock (_g_fields)
            {
                if (_g_fields.TryGetValue(_type, out FieldInfo[] r)) return r;
                List<FieldInfo> l = new List<FieldInfo>();
                for (Type t = _type; t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                {
                    bool engine = t.Assembly == _g_engine;
                    foreach (FieldInfo f in t.GetFields(FIELDS))
                    {
                        // Outside the engine assembly, auto-property backing fields are skipped,
                        // so a [field: SerializeField] property is not copied, though Unity
                        // serializes it.
                        if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false) || f.Name.Contains("k__BackingField") && !engine) continue;
                        if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                        if (!serializable(f.FieldType)) continue;
                        l.Add(f);
                    }
                }
                r = l.ToArray();
                _g_fields[_type] = r;
                return r;
            }
        }

        internal static bool serializable(Type _t)
        {
            if (_t.IsPrimitive || _t.IsEnum || _t == typeof(string) || _t.IsValueType) return true;
            if (typeof(Object).IsAssignableFrom(_t)) return true;
            // Nested lists and jagged arrays pass as serializable here and are copied, though
            // Unity serializes no list or array whose element is itself a list or array.
            if (_t.IsArray) return _t.GetArrayRank() == 1 && serializable(_t.GetElementType());
            if (_t.IsGenericType && _t.GetGenericTypeDefinition() == typeof(List<>)) return serializable(_t.GetGenericArguments()[0]);
            return isSerializableClass(_t);
        }

        internal static bool isSerializableClass(Type _t)
        {
            return _t.IsClass && !_t.IsAbstract && !typeof(Delegate).IsAssignableFrom(_t) && _t.Assembly != typeof(object).Assembly
                && !_t.IsGenericTypeDefinition && _t.IsDefined(typeof(SerializableAttribute), false) && _t.GetConstructor(FIELDS, null, Type.EmptyTypes, null) != null;
        }

        static void copyFields(object _src, object _dst, Dictionary<object, object> _map, int _depth)
        {
            foreach (FieldInfo f in serializedFields(_src.GetType()))
            {
                f.SetValue(_dst, copyValue(f.GetValue(_src), _map, _depth));
            }
        }

        static object copyValue(object _v, Dictionary<object, object> _map, int _depth)
        {
            // A null custom-class field stays null in the copy; Unity's serializer would give the
            // clone a new default instance.
            if (_v == null) return null;
            // The runtime type is copied, so a subclass instance keeps its subclass and its own
            // fields, where Unity without SerializeReference copies only the declared type's
            // fields.
            Type t = _v.GetType();
            if (t.IsValueType || _v is string) return _v;
            if (_v is Object o) return _map.TryGetValue(o, out object m) ? m : o;
            if (_depth > 10) return null;
            if (_v is Array a)
            {
                Array n = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(copyValue(a.GetValue(i), _map, _depth + 1), i);
                return n;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList n = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)_v) n.Add(copyValue(e, _map, _depth + 1));
                return n;
            }
            if (isSerializableClass(t))
            {
                object n = Activator.CreateInstance(t, true);
                copyFields(_v, n, _map, _depth + 1);
                return n;
            }
            return _v;
        }
    }
}
