// Stand-in for UnityEngine.Component and Behaviour (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject _m_go;

        public GameObject gameObject
        {
            get { return _m_go; }
        }

        public Transform transform
        {
            get { return _m_go?._m_transform; }
        }

        public override string name
        {
            get { return _m_go != null ? _m_go.name : _m_name; }
            set { if (_m_go != null) _m_go.name = value; else _m_name = value; }
        }

        public T GetComponent<T>() { return _m_go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return _m_go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return _m_go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool _includeInactive) { return _m_go.GetComponentsInChildren<T>(_includeInactive); }
    }

    public class Behaviour : Component
    {
        internal bool _m_enabled = true;

        public bool enabled
        {
            get { return _m_enabled; }
            set
            {
                if (_m_enabled == value) return;
                _m_enabled = value;
                if (_m_go != null) Engine.refresh(_m_go);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return _m_enabled && _m_go != null && _m_go.activeInHierarchy; }
        }
    }
}
