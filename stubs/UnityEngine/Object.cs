// Stand-in for UnityEngine.Object (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int _g_nextId = 1;
        internal readonly int _m_id = _g_nextId++;
        internal string _m_name = "";
        internal bool _m_destroyed;
        internal bool _m_destroyPending;

        public virtual string name
        {
            get { return _m_name; }
            set { _m_name = value ?? ""; }
        }

        public int GetInstanceID()
        {
            return _m_id;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object _other)
        {
            return ReferenceEquals(this, _other) || (_other == null && _m_destroyed);
        }

        public override int GetHashCode()
        {
            return _m_id;
        }

        internal static bool isNull(Object _o)
        {
            return ReferenceEquals(_o, null) || _o._m_destroyed;
        }

        public static implicit operator bool(Object _o)
        {
            return !isNull(_o);
        }

        public static bool operator ==(Object _a, Object _b)
        {
            bool an = isNull(_a), bn = isNull(_b);
            if (an || bn) return an && bn;
            return ReferenceEquals(_a, _b);
        }

        public static bool operator !=(Object _a, Object _b)
        {
            return !(_a == _b);
        }

        internal Object shallowCopy()
        {
            Object o = (Object)MemberwiseClone();
            typeof(Object).GetField("_m_id", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(o, _g_nextId++);
            o._m_destroyed = false;
            o._m_destroyPending = false;
            return o;
        }

        public static T Instantiate<T>(T _original) where T : Object
        {
            return (T)Cloner.instantiate(_original, null, false, null, null);
        }

        public static T Instantiate<T>(T _original, Transform _parent) where T : Object
        {
            return (T)Cloner.instantiate(_original, _parent, false, null, null);
        }

        public static T Instantiate<T>(T _original, Vector3 _position, Quaternion _rotation) where T : Object
        {
            return (T)Cloner.instantiate(_original, null, false, _position, _rotation);
        }

        public static void Destroy(Object _obj)
        {
            Engine.destroy(_obj, 0f);
        }

        public static void DestroyImmediate(Object _obj)
        {
            Engine.destroyNow(_obj);
        }

        // No scene is ever unloaded here (one scene, built once): every object already outlives a load.
        public static void DontDestroyOnLoad(Object _target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type _type)
        {
            foreach (Object o in Engine.liveObjects(_type, false))
                return o;
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> l = new List<T>();
            foreach (Object o in Engine.liveObjects(typeof(T), false)) l.Add((T)o);
            return l.ToArray();
        }
    }
}
