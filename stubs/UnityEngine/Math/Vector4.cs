// Stand-in for UnityEngine.Vector4 (the engine is not rebuilt; see README).
using System;
using System.Globalization;

namespace UnityEngine
{
    [Serializable]
    public struct Vector4 : IEquatable<Vector4>
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float _x, float _y, float _z, float _w)
        {
            x = _x;
            y = _y;
            z = _z;
            w = _w;
        }

        public Vector4(float _x, float _y, float _z) : this(_x, _y, _z, 0f)
        {
        }

        public float this[int _index]
        {
            get { return _index == 0 ? x : _index == 1 ? y : _index == 2 ? z : _index == 3 ? w : throw new IndexOutOfRangeException("Invalid Vector4 index!"); }
            set
            {
                if (_index == 0) x = value;
                else if (_index == 1) y = value;
                else if (_index == 2) z = value;
                else if (_index == 3) w = value;
                else throw new IndexOutOfRangeException("Invalid Vector4 index!");
            }
        }

        public static Vector4 zero { get { return new Vector4(0f, 0f, 0f, 0f); } }
        public float sqrMagnitude { get { return x * x + y * y + z * z + w * w; } }

        public static Vector4 operator +(Vector4 _a, Vector4 _b) { return new Vector4(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z, _a.w + _b.w); }
        public static Vector4 operator -(Vector4 _a, Vector4 _b) { return new Vector4(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z, _a.w - _b.w); }
        public static Vector4 operator -(Vector4 _a) { return new Vector4(-_a.x, -_a.y, -_a.z, -_a.w); }
        public static Vector4 operator *(Vector4 _a, float _d) { return new Vector4(_a.x * _d, _a.y * _d, _a.z * _d, _a.w * _d); }
        public static Vector4 operator *(float _d, Vector4 _a) { return _a * _d; }
        public static Vector4 operator /(Vector4 _a, float _d) { return new Vector4(_a.x / _d, _a.y / _d, _a.z / _d, _a.w / _d); }
        public static bool operator ==(Vector4 _a, Vector4 _b) { return (_a - _b).sqrMagnitude < 9.99999944E-11f; }
        public static bool operator !=(Vector4 _a, Vector4 _b) { return !(_a == _b); }
        public static implicit operator Vector4(Vector3 _v) { return new Vector4(_v.x, _v.y, _v.z, 0f); }
        public static implicit operator Vector3(Vector4 _v) { return new Vector3(_v.x, _v.y, _v.z); }
        public static implicit operator Vector4(Vector2 _v) { return new Vector4(_v.x, _v.y, 0f, 0f); }
        public static implicit operator Vector2(Vector4 _v) { return new Vector2(_v.x, _v.y); }

        public bool Equals(Vector4 _other) { return x.Equals(_other.x) && y.Equals(_other.y) && z.Equals(_other.z) && w.Equals(_other.w); }
        public override bool Equals(object _other) { return _other is Vector4 v && Equals(v); }
        public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1); }

        public override string ToString()
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            return "(" + x.ToString("F1", c) + ", " + y.ToString("F1", c) + ", " + z.ToString("F1", c) + ", " + w.ToString("F1", c) + ")";
        }
    }
}
