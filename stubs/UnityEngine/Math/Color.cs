// Stand-in for UnityEngine.Color (the engine is not rebuilt; see README).
using System;
using System.Globalization;

namespace UnityEngine
{
    [Serializable]
    public struct Color : IEquatable<Color>
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float _r, float _g, float _b, float _a)
        {
            r = _r;
            g = _g;
            b = _b;
            a = _a;
        }

        public Color(float _r, float _g, float _b) : this(_r, _g, _b, 1f)
        {
        }

        /// <summary>
        /// Only these four named colors exist here, and Unity's black, clear, blue and others,
        /// along with its Lerp and HSV helpers, are absent.
        /// </summary>
        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
        public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }

        public float this[int _index]
        {
            get { return _index == 0 ? r : _index == 1 ? g : _index == 2 ? b : _index == 3 ? a : throw new IndexOutOfRangeException("Invalid Color index!"); }
            set
            {
                if (_index == 0) r = value;
                else if (_index == 1) g = value;
                else if (_index == 2) b = value;
                else if (_index == 3) a = value;
                else throw new IndexOutOfRangeException("Invalid Color index!");
            }
        }

        public static Color operator +(Color _a, Color _b) { return new Color(_a.r + _b.r, _a.g + _b.g, _a.b + _b.b, _a.a + _b.a); }
        public static Color operator -(Color _a, Color _b) { return new Color(_a.r - _b.r, _a.g - _b.g, _a.b - _b.b, _a.a - _b.a); }
        public static Color operator *(Color _a, Color _b) { return new Color(_a.r * _b.r, _a.g * _b.g, _a.b * _b.b, _a.a * _b.a); }
        public static Color operator *(Color _a, float _f) { return new Color(_a.r * _f, _a.g * _f, _a.b * _f, _a.a * _f); }
        public static Color operator *(float _f, Color _a) { return _a * _f; }
        public static Color operator /(Color _a, float _f) { return new Color(_a.r / _f, _a.g / _f, _a.b / _f, _a.a / _f); }
        public static bool operator ==(Color _a, Color _b) { return (Vector4)_a == (Vector4)_b; }
        public static bool operator !=(Color _a, Color _b) { return !(_a == _b); }
        public static implicit operator Vector4(Color _c) { return new Vector4(_c.r, _c.g, _c.b, _c.a); }
        public static implicit operator Color(Vector4 _v) { return new Color(_v.x, _v.y, _v.z, _v.w); }

        public bool Equals(Color _other) { return r.Equals(_other.r) && g.Equals(_other.g) && b.Equals(_other.b) && a.Equals(_other.a); }
        public override bool Equals(object _other) { return _other is Color c && Equals(c); }
        public override int GetHashCode() { return ((Vector4)this).GetHashCode(); }

        public override string ToString()
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            return "RGBA(" + r.ToString("F3", c) + ", " + g.ToString("F3", c) + ", " + b.ToString("F3", c) + ", " + a.ToString("F3", c) + ")";
        }
    }
}
