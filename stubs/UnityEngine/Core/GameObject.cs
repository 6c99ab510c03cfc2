// Stand-in for UnityEngine.GameObject (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> _m_components = new List<Component>();
        internal Transform _m_transform;
        internal bool _m_activeSelf = true;
        internal bool _m_isAsset;
        internal bool _m_isBlank;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string _name) : this(_name, false, false)
        {
        }

        public GameObject(string _name, params Type[] _components) : this(_name, false, false)
        {
            foreach (Type t in _components) AddComponent(t);
        }

        internal GameObject(string _name, bool _asset, bool _rect)
        {
            name = _name;
            _m_isAsset = _asset;
            _m_transform = _rect ? new RectTransform() : new Transform();
            _m_transform._m_go = this;
            _m_components.Add(_m_transform);
            Engine.register(this);
        }

        public Transform transform
        {
            get { return _m_transform; }
        }

        /// <summary>
        /// Any int is kept as the layer here, while Unity rejects a layer outside 0 to 31 with a
        /// logged error.
        /// </summary>
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";

        public bool activeSelf
        {
            get { return _m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (_m_isAsset || _m_destroyed) return false;
                for (Transform t = _m_transform; t != null; t = t._m_parent)
                {
                    if (!t._m_go._m_activeSelf) return false;
                }
                return true;
            }
        }

        public void SetActive(bool _value)
        {
            if (_m_activeSelf == _value) return;
            _m_activeSelf = _value;
            Engine.refresh(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type _type)
        {
            return Engine.addComponent(this, _type, null);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type _type)
        {
            foreach (Component c in _m_components)
            {
                if (_type.IsInstanceOfType(c) && !c._m_destroyed) return c;
            }
            // Unlike Unity, whose GetComponent never adds anything, a blank object here may get a
            // component made for the asked type when it has none.
            if (_m_isBlank) return Blank.addFor(this, _type);
            return null;
        }

        static void collect(GameObject _go, Type _type, List<Component> _into)
        {
            foreach (Component c in _go._m_components)
            {
                if (_type.IsInstanceOfType(c) && !c._m_destroyed) _into.Add(c);
            }
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T), false);
        }

        public Component GetComponentInChildren(Type _type, bool _includeInactive)
        {
            Component[] all = GetComponentsInChildren(_type, _includeInactive);
            return all.Length > 0 ? all[0] : null;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool _includeInactive)
        {
            Component[] all = GetComponentsInChildren(typeof(T), _includeInactive);
            T[] r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)(object)all[i];
            return r;
        }

        public Component[] GetComponentsInChildren(Type _type, bool _includeInactive = false)
        {
            List<Component> l = new List<Component>();
            walkDown(_m_transform, _type, _includeInactive, l);
            // As in GetComponent, a blank object with no match may get a component made for it,
            // which Unity never does.
            if (l.Count == 0 && _m_isBlank)
            {
                Component c = Blank.addFor(this, _type);
                if (c != null) l.Add(c);
            }
            return l.ToArray();
        }

        static void walkDown(Transform _t, Type _type, bool _inactive, List<Component> _into)
        {
            if (!_inactive && !_t._m_go.activeInHierarchy && !_t._m_go._m_isAsset) return;
            collect(_t._m_go, _type, _into);
            foreach (Transform c in _t._m_children.ToArray()) walkDown(c, _type, _inactive, _into);
        }

        public void SendMessage(string _methodName, object _value)
        {
            SendMessage(_methodName, _value, SendMessageOptions.RequireReceiver);
        }

        /// <summary>
        /// The options argument is ignored here: Unity logs an error under RequireReceiver when no
        /// method answers, but this stub stays silent.
        /// </summary>
        public void SendMessage(string _methodName, object _value, SendMessageOptions _options)
        {
            foreach (Component c in _m_components.ToArray())
            {
                if (c is MonoBehaviour mb) Engine.callByName(mb, _methodName, _value);
            }
        }

        public static GameObject Find(string _name)
        {
            if (string.IsNullOrEmpty(_name)) return null;
            string path = _name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in Engine.sceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (slash < 0)
                {
                    if (go.name == path && (_name[0] != '/' || go._m_transform._m_parent == null)) return go;
                }
                else if (go._m_transform._m_parent == null && go.name == first)
                {
                    Transform t = go._m_transform.findNoCreate(path.Substring(slash + 1));
                    if (t != null && t._m_go.activeInHierarchy) return t._m_go;
                }
            }
            if (slash >= 0 && _name[0] != '/')
            {
                foreach (GameObject go in Engine.sceneObjects())
                {
                    if (go.name != first || !go.activeInHierarchy) continue;
                    Transform t = go._m_transform.findNoCreate(path.Substring(slash + 1));
                    if (t != null && t._m_go.activeInHierarchy) return t._m_go;
                }
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string _tag)
        {
            List<GameObject> l = new List<GameObject>();
            foreach (GameObject go in Engine.sceneObjects())
            {
                // An undefined tag just matches nothing in this stub, while Unity throws.
                if (go.activeInHierarchy && go.tag == _tag) l.Add(go);
            }
            return l.ToArray();
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }
}
