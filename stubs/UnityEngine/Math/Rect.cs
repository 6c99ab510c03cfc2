// Stand-in for UnityEngine.Rect (the engine is not rebuilt; see README).
using System;
using System.Globalization;

namespace UnityEngine
{
    [Serializable]
    public struct Rect : IEquatable<Rect>
    {
        /// <summary>
        /// Unlike Unity's Rect, no x, y, position or max property exposes these fields.
        /// </summary>
        float _m_x, _m_y, _m_w, _m_h;

        public Rect(float _x, float _y, float _width, float _height)
        {
            _m_x = _x;
            _m_y = _y;
            _m_w = _width;
            _m_h = _height;
        }

        public Rect(Vector2 _position, Vector2 _size) : this(_position.x, _position.y, _size.x, _size.y)
        {
        }

        public static Rect MinMaxRect(float _xmin, float _ymin, float _xmax, float _ymax)
        {
            return new Rect(_xmin, _ymin, _xmax - _xmin, _ymax - _ymin);
        }

        public float width { get { return _m_w; } set { _m_w = value; } }
        public float height { get { return _m_h; } set { _m_h = value; } }
        public Vector2 size { get { return new Vector2(_m_w, _m_h); } set { _m_w = value.x; _m_h = value.y; } }
        public Vector2 center { get { return new Vector2(_m_x + _m_w / 2f, _m_y + _m_h / 2f); } set { _m_x = value.x - _m_w / 2f; _m_y = value.y - _m_h / 2f; } }
        public Vector2 min { get { return new Vector2(xMin, yMin); } set { xMin = value.x; yMin = value.y; } }
        /// <summary>
        /// Unity returns the stored origin for xMin and origin plus width for xMax, but this stub
        /// takes the smaller and larger of the two, so Rect(10, 0, -4, 1) gives xMin 6 and xMax 10
        /// here but 10 and 6 in Unity, and Contains accepts inverted rects.
        /// </summary>
        public float xMin { get { return Mathf.Min(_m_x, _m_x + _m_w); } set { float m = xMax; _m_x = value; _m_w = m - value; } }
        public float yMin { get { return Mathf.Min(_m_y, _m_y + _m_h); } set { float m = yMax; _m_y = value; _m_h = m - value; } }
        public float xMax { get { return Mathf.Max(_m_x, _m_x + _m_w); } set { _m_w = value - _m_x; } }
        public float yMax { get { return Mathf.Max(_m_y, _m_y + _m_h); } set { _m_h = value - _m_y; } }

        public bool Contains(Vector2 _p)
        {
            return _p.x >= xMin && _p.x < xMax && _p.y >= yMin && _p.y < yMax;
        }

        public static bool operator ==(Rect _a, Rect _b) { return _a.Equals(_b); }
        public static bool operator !=(Rect _a, Rect _b) { return !_a.Equals(_b); }
        public bool Equals(Rect _o) { return _m_x.Equals(_o._m_x) && _m_y.Equals(_o._m_y) && _m_w.Equals(_o._m_w) && _m_h.Equals(_o._m_h); }
        public override bool Equals(object _o) { return _o is Rect r && Equals(r); }
        public override int GetHashCode() { return _m_x.GetHashCode() ^ (_m_w.GetHashCode() << 2) ^ (_m_y.GetHashCode() >> 2) ^ (_m_h.GetHashCode() >> 1); }

        public override string ToString()
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            return "(x:" + _m_x.ToString("F2", c) + ", y:" + _m_y.ToString("F2", c) + ", width:" + _m_w.ToString("F2", c) + ", height:" + _m_h.ToString("F2", c) + ")";
        }
    }
}
