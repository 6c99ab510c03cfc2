// Stand-in for UnityEngine.Transform (the engine is not rebuilt; see README).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds a parent link, a child list and local position, rotation and scale, and computes world
    /// values by walking up the parents; reparenting keeps world values when asked and then tells
    /// the engine about the change.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform _m_parent;
        internal List<Transform> _m_children = new List<Transform>();
        internal Vector3 _m_localPosition;
        internal Quaternion _m_localRotation = Quaternion.identity;
        internal Vector3 _m_localScale = Vector3.one;

        public Transform parent
        {
            get { return _m_parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t._m_parent != null) t = t._m_parent;
                return t;
            }
        }

        public int childCount
        {
            get { return _m_children.Count; }
        }

        public void SetParent(Transform _parent)
        {
            SetParent(_parent, true);
        }

        public void SetParent(Transform _parent, bool _worldPositionStays)
        {
            setParent(_parent, _worldPositionStays, true);
        }

        internal void setParent(Transform _parent, bool _worldPositionStays, bool _refresh)
        {
            if (_parent == _m_parent) return;
            for (Transform p = _parent; p != null; p = p._m_parent)
            {
                if (p == this) return;
            }
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            _m_parent?._m_children.Remove(this);
            _m_parent = Object.isNull(_parent) ? null : _parent;
            if (_m_parent != null)
            {
                _m_parent._m_children.Add(this);
                if (_m_go._m_isAsset && !_m_parent._m_go._m_isAsset) Engine.setAsset(_m_go, false);
            }
            Engine.moveToEnd(_m_go);
            if (_worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = _m_parent != null ? _m_parent.lossyScale : Vector3.one;
                _m_localScale = new Vector3(div(scale.x, ps.x), div(scale.y, ps.y), div(scale.z, ps.z));
            }
            if (_refresh) Engine.refresh(_m_go);
        }

        static float div(float _a, float _b)
        {
            return _b == 0f ? 0f : _a / _b;
        }

        public Transform GetChild(int _index)
        {
            // On a blank object, an index past the end adds placeholder children named Child0,
            // Child1 and so on until that index exists, whereas Unity throws for an index out of
            // range.
            if (_m_go._m_isBlank)
            {
                while (_m_children.Count <= _index) Blank.child(_m_go, "Child" + _m_children.Count);
            }
            return _m_children[_index];
        }

        public Transform Find(string _path)
        {
            Transform t = findNoCreate(_path);
            // On a blank object, a path that is not found is built one part at a time from
            // placeholder children, whereas Unity's Find returns null.
            if (t == null && _m_go._m_isBlank && !string.IsNullOrEmpty(_path))
            {
                t = this;
                foreach (string part in _path.Split('/'))
                {
                    Transform c = part.Length == 0 ? t : t.findNoCreate(part);
                    t = c ?? Blank.child(t._m_go, part).transform;
                }
            }
            return t;
        }

        internal Transform findNoCreate(string _path)
        {
            if (_path == null) return null;
            Transform t = this;
            foreach (string part in _path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform found = null;
                if (part == "..") found = t._m_parent;
                else
                {
                    foreach (Transform c in t._m_children)
                    {
                        if (c._m_go.name == part) { found = c; break; }
                    }
                }
                if (found == null) return null;
                t = found;
            }
            return t;
        }

        public void SetSiblingIndex(int _index)
        {
            if (_m_parent == null) return;
            List<Transform> l = _m_parent._m_children;
            l.Remove(this);
            l.Insert(Mathf.Clamp(_index, 0, l.Count), this);
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        public IEnumerator GetEnumerator()
        {
            return _m_children.ToArray().GetEnumerator();
        }

        public Vector3 localPosition
        {
            get { return _m_localPosition; }
            set { _m_localPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return _m_localRotation; }
            set { _m_localRotation = value; }
        }

        public Vector3 localScale
        {
            get { return _m_localScale; }
            set { _m_localScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return _m_localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return _m_parent != null ? _m_parent.TransformPoint(_m_localPosition) : _m_localPosition; }
            set { localPosition = _m_parent != null ? _m_parent.InverseTransformPoint(value) : value; }
        }

        public Quaternion rotation
        {
            get { return _m_parent != null ? _m_parent.rotation * _m_localRotation : _m_localRotation; }
            set { localRotation = _m_parent != null ? Quaternion.Inverse(_m_parent.rotation) * value : value; }
        }

        public Vector3 lossyScale
        {
            get { return _m_parent != null ? Vector3.Scale(_m_parent.lossyScale, _m_localScale) : _m_localScale; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Vector3 TransformPoint(Vector3 _p)
        {
            return position + rotation * Vector3.Scale(lossyScale, _p);
        }

        public Vector3 InverseTransformPoint(Vector3 _p)
        {
            Vector3 s = lossyScale;
            Vector3 v = Quaternion.Inverse(rotation) * (_p - position);
            return new Vector3(div(v.x, s.x), div(v.y, s.y), div(v.z, s.z));
        }
    }
}
