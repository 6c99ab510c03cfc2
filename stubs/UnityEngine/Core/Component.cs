// Stand-in for UnityEngine.Component and Behaviour (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;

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

        public string tag
        {
            get { return _m_go.tag; }
            set { _m_go.tag = value; }
        }

        public bool CompareTag(string _tag)
        {
            return _m_go.tag == _tag;
        }

        public T GetComponent<T>() { return _m_go.GetComponent<T>(); }
        public Component GetComponent(Type _type) { return _m_go.GetComponent(_type); }
        public Component GetComponent(string _type) { return _m_go.GetComponent(_type); }
        public bool TryGetComponent<T>(out T _component) { return _m_go.TryGetComponent(out _component); }
        public T[] GetComponents<T>() { return _m_go.GetComponents<T>(); }
        public Component[] GetComponents(Type _type) { return _m_go.GetComponents(_type); }
        public void GetComponents<T>(List<T> _results) { _m_go.GetComponents(_results); }
        public T GetComponentInChildren<T>() { return _m_go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool _includeInactive) { return _m_go.GetComponentInChildren<T>(_includeInactive); }
        public Component GetComponentInChildren(Type _type) { return _m_go.GetComponentInChildren(_type); }
        public Component GetComponentInChildren(Type _type, bool _includeInactive) { return _m_go.GetComponentInChildren(_type, _includeInactive); }
        public T[] GetComponentsInChildren<T>() { return _m_go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool _includeInactive) { return _m_go.GetComponentsInChildren<T>(_includeInactive); }
        public void GetComponentsInChildren<T>(List<T> _results) { _m_go.GetComponentsInChildren(_results); }
        public void GetComponentsInChildren<T>(bool _includeInactive, List<T> _results) { _m_go.GetComponentsInChildren(_includeInactive, _results); }
        public Component[] GetComponentsInChildren(Type _type, bool _includeInactive = false) { return _m_go.GetComponentsInChildren(_type, _includeInactive); }
        public T GetComponentInParent<T>() { return _m_go.GetComponentInParent<T>(); }
        public T GetComponentInParent<T>(bool _includeInactive) { return _m_go.GetComponentInParent<T>(_includeInactive); }
        public Component GetComponentInParent(Type _type) { return _m_go.GetComponentInParent(_type); }
        public T[] GetComponentsInParent<T>() { return _m_go.GetComponentsInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool _includeInactive) { return _m_go.GetComponentsInParent<T>(_includeInactive); }
        public Component[] GetComponentsInParent(Type _type, bool _includeInactive = false) { return _m_go.GetComponentsInParent(_type, _includeInactive); }
        public void SendMessage(string _methodName) { _m_go.SendMessage(_methodName); }
        public void SendMessage(string _methodName, object _value) { _m_go.SendMessage(_methodName, _value); }
        public void SendMessage(string _methodName, object _value, SendMessageOptions _options) { _m_go.SendMessage(_methodName, _value, _options); }
        public void BroadcastMessage(string _methodName, object _value = null, SendMessageOptions _options = SendMessageOptions.RequireReceiver) { _m_go.BroadcastMessage(_methodName, _value, _options); }
        public void SendMessageUpwards(string _methodName, object _value = null, SendMessageOptions _options = SendMessageOptions.RequireReceiver) { _m_go.SendMessageUpwards(_methodName, _value, _options); }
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
