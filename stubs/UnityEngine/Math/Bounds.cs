// Stand-in for UnityEngine.Bounds (the engine is not rebuilt; see README).
namespace UnityEngine
{
    [System.Serializable]
    public struct Bounds
    {
        Vector3 _m_center;
        Vector3 _m_extents;

        public Bounds(Vector3 _center, Vector3 _size)
        {
            _m_center = _center;
            _m_extents = _size * 0.5f;
        }

        public Vector3 center { get { return _m_center; } set { _m_center = value; } }
        public Vector3 size { get { return _m_extents * 2f; } set { _m_extents = value * 0.5f; } }
        public Vector3 extents { get { return _m_extents; } set { _m_extents = value; } }
        public Vector3 min { get { return _m_center - _m_extents; } }
        public Vector3 max { get { return _m_center + _m_extents; } }

        public bool Contains(Vector3 _p)
        {
            Vector3 a = min, b = max;
            return _p.x >= a.x && _p.x <= b.x && _p.y >= a.y && _p.y <= b.y && _p.z >= a.z && _p.z <= b.z;
        }

        public void Encapsulate(Vector3 _p)
        {
            Vector3 a = Vector3.Min(min, _p), b = Vector3.Max(max, _p);
            _m_center = (a + b) * 0.5f;
            _m_extents = (b - a) * 0.5f;
        }

        public bool Intersects(Bounds _o)
        {
            return min.x <= _o.max.x && max.x >= _o.min.x && min.y <= _o.max.y && max.y >= _o.min.y && min.z <= _o.max.z && max.z >= _o.min.z;
        }
    }
}
