// Stand-in for UnityEngine.Vector3 (the engine is not rebuilt; see README).
using System;
using System.Globalization;

namespace UnityEngine
{
    [Serializable]
    public struct Vector3 : IEquatable<Vector3>
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float _x, float _y, float _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        public Vector3(float _x, float _y)
        {
            x = _x;
            y = _y;
            z = 0f;
        }

        public float this[int _index]
        {
            get { return _index == 0 ? x : _index == 1 ? y : _index == 2 ? z : throw new IndexOutOfRangeException("Invalid Vector3 index!"); }
            set
            {
                if (_index == 0) x = value;
                else if (_index == 1) y = value;
                else if (_index == 2) z = value;
                else throw new IndexOutOfRangeException("Invalid Vector3 index!");
            }
        }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
        public static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
        public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
        public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
        public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }
        public static Vector3 positiveInfinity { get { return new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity); } }
        public static Vector3 negativeInfinity { get { return new Vector3(float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity); } }

        public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public Vector3 normalized { get { return Normalize(this); } }

        public void Normalize()
        {
            this = Normalize(this);
        }

        public static Vector3 Normalize(Vector3 _v)
        {
            float m = _v.magnitude;
            return m > 1E-05f ? _v / m : zero;
        }

        public void Set(float _x, float _y, float _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        public static float Dot(Vector3 _a, Vector3 _b) { return _a.x * _b.x + _a.y * _b.y + _a.z * _b.z; }
        public static Vector3 Cross(Vector3 _a, Vector3 _b) { return new Vector3(_a.y * _b.z - _a.z * _b.y, _a.z * _b.x - _a.x * _b.z, _a.x * _b.y - _a.y * _b.x); }
        public static float Distance(Vector3 _a, Vector3 _b) { return (_a - _b).magnitude; }
        public static float Magnitude(Vector3 _v) { return _v.magnitude; }
        public static float SqrMagnitude(Vector3 _v) { return _v.sqrMagnitude; }
        public static Vector3 Scale(Vector3 _a, Vector3 _b) { return new Vector3(_a.x * _b.x, _a.y * _b.y, _a.z * _b.z); }

        public void Scale(Vector3 _s)
        {
            x *= _s.x;
            y *= _s.y;
            z *= _s.z;
        }

        public static Vector3 Min(Vector3 _a, Vector3 _b) { return new Vector3(Mathf.Min(_a.x, _b.x), Mathf.Min(_a.y, _b.y), Mathf.Min(_a.z, _b.z)); }
        public static Vector3 Max(Vector3 _a, Vector3 _b) { return new Vector3(Mathf.Max(_a.x, _b.x), Mathf.Max(_a.y, _b.y), Mathf.Max(_a.z, _b.z)); }
        public static Vector3 Lerp(Vector3 _a, Vector3 _b, float _t) { return LerpUnclamped(_a, _b, Mathf.Clamp01(_t)); }
        public static Vector3 LerpUnclamped(Vector3 _a, Vector3 _b, float _t) { return new Vector3(_a.x + (_b.x - _a.x) * _t, _a.y + (_b.y - _a.y) * _t, _a.z + (_b.z - _a.z) * _t); }

        public static Vector3 Slerp(Vector3 _a, Vector3 _b, float _t)
        {
            _t = Mathf.Clamp01(_t);
            float ma = _a.magnitude, mb = _b.magnitude;
            if (ma < 1E-06f || mb < 1E-06f) return LerpUnclamped(_a, _b, _t);
            float angle = Angle(_a, _b);
            Vector3 axis = Cross(_a, _b);
            if (axis.sqrMagnitude < 1E-12f) return LerpUnclamped(_a, _b, _t);
            return Quaternion.AngleAxis(angle * _t, axis) * (_a / ma) * Mathf.LerpUnclamped(ma, mb, _t);
        }

        public static Vector3 MoveTowards(Vector3 _current, Vector3 _target, float _maxDistanceDelta)
        {
            Vector3 d = _target - _current;
            float m = d.magnitude;
            if (m <= _maxDistanceDelta || m == 0f) return _target;
            return _current + d / m * _maxDistanceDelta;
        }

        public static Vector3 SmoothDamp(Vector3 _current, Vector3 _target, ref Vector3 _velocity, float _smoothTime)
        {
            return SmoothDamp(_current, _target, ref _velocity, _smoothTime, Mathf.Infinity, Time.deltaTime);
        }

        public static Vector3 SmoothDamp(Vector3 _current, Vector3 _target, ref Vector3 _velocity, float _smoothTime, float _maxSpeed)
        {
            return SmoothDamp(_current, _target, ref _velocity, _smoothTime, _maxSpeed, Time.deltaTime);
        }

        public static Vector3 SmoothDamp(Vector3 _current, Vector3 _target, ref Vector3 _velocity, float _smoothTime, float _maxSpeed, float _deltaTime)
        {
            float vx = _velocity.x, vy = _velocity.y, vz = _velocity.z;
            Vector3 r = new Vector3(
                Mathf.SmoothDamp(_current.x, _target.x, ref vx, _smoothTime, _maxSpeed, _deltaTime),
                Mathf.SmoothDamp(_current.y, _target.y, ref vy, _smoothTime, _maxSpeed, _deltaTime),
                Mathf.SmoothDamp(_current.z, _target.z, ref vz, _smoothTime, _maxSpeed, _deltaTime));
            _velocity = new Vector3(vx, vy, vz);
            return r;
        }

        public static float Angle(Vector3 _from, Vector3 _to)
        {
            float den = Mathf.Sqrt(_from.sqrMagnitude * _to.sqrMagnitude);
            if (den < 1E-15f) return 0f;
            return Mathf.Acos(Mathf.Clamp(Dot(_from, _to) / den, -1f, 1f)) * Mathf.Rad2Deg;
        }

        public static float SignedAngle(Vector3 _from, Vector3 _to, Vector3 _axis)
        {
            float a = Angle(_from, _to);
            return Dot(_axis, Cross(_from, _to)) < 0f ? -a : a;
        }

        public static Vector3 ClampMagnitude(Vector3 _v, float _maxLength)
        {
            return _v.sqrMagnitude > _maxLength * _maxLength ? _v.normalized * _maxLength : _v;
        }

        public static Vector3 Project(Vector3 _v, Vector3 _onNormal)
        {
            float d = Dot(_onNormal, _onNormal);
            return d < Mathf.Epsilon ? zero : _onNormal * Dot(_v, _onNormal) / d;
        }

        public static Vector3 ProjectOnPlane(Vector3 _v, Vector3 _planeNormal) { return _v - Project(_v, _planeNormal); }
        public static Vector3 Reflect(Vector3 _dir, Vector3 _normal) { return -2f * Dot(_normal, _dir) * _normal + _dir; }

        public static Vector3 operator +(Vector3 _a, Vector3 _b) { return new Vector3(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z); }
        public static Vector3 operator -(Vector3 _a, Vector3 _b) { return new Vector3(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z); }
        public static Vector3 operator -(Vector3 _a) { return new Vector3(-_a.x, -_a.y, -_a.z); }
        public static Vector3 operator *(Vector3 _a, float _d) { return new Vector3(_a.x * _d, _a.y * _d, _a.z * _d); }
        public static Vector3 operator *(float _d, Vector3 _a) { return new Vector3(_a.x * _d, _a.y * _d, _a.z * _d); }
        public static Vector3 operator /(Vector3 _a, float _d) { return new Vector3(_a.x / _d, _a.y / _d, _a.z / _d); }
        public static bool operator ==(Vector3 _a, Vector3 _b) { return (_a - _b).sqrMagnitude < 9.99999944E-11f; }
        public static bool operator !=(Vector3 _a, Vector3 _b) { return !(_a == _b); }

        public bool Equals(Vector3 _other) { return x.Equals(_other.x) && y.Equals(_other.y) && z.Equals(_other.z); }
        public override bool Equals(object _other) { return _other is Vector3 v && Equals(v); }
        public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }

        public override string ToString()
        {
            return ToString("F1");
        }

        public string ToString(string _format)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            return "(" + x.ToString(_format, c) + ", " + y.ToString(_format, c) + ", " + z.ToString(_format, c) + ")";
        }
    }
}
