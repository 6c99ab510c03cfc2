// Stand-in for TrueSync.TSVector: a 3D vector of FP (the library is not shipped; see README).
using System;

namespace TrueSync
{
    [Serializable]
    public struct TSVector : IEquatable<TSVector>
    {
        public FP x;
        public FP y;
        public FP z;

        public static readonly TSVector zero = new TSVector(0, 0, 0);

        public TSVector(FP _x, FP _y, FP _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        public void Set(FP _x, FP _y, FP _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        public FP sqrMagnitude { get { return x * x + y * y + z * z; } }
        public FP magnitude { get { return FP.Sqrt(sqrMagnitude); } }
        public TSVector normalized { get { return Normalize(this); } }

        // The 2D value lies on the ground plane (x, z), as the battle code builds its positions.
        public TSVector2 ToTSVector2() { return new TSVector2(x, z); }

        public static FP Distance(TSVector _a, TSVector _b) { return (_a - _b).magnitude; }

        public static TSVector Normalize(TSVector _v)
        {
            FP len = _v.magnitude;
            return len == FP.Zero ? zero : new TSVector(_v.x / len, _v.y / len, _v.z / len);
        }

        public static TSVector Lerp(TSVector _from, TSVector _to, FP _t)
        {
            _t = TSMath.Clamp(_t, FP.Zero, FP.One);
            return _from + (_to - _from) * _t;
        }

        public static TSVector operator +(TSVector _a, TSVector _b) { return new TSVector(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z); }
        public static TSVector operator -(TSVector _a, TSVector _b) { return new TSVector(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z); }
        public static TSVector operator -(TSVector _a) { return new TSVector(-_a.x, -_a.y, -_a.z); }
        public static TSVector operator *(TSVector _a, FP _s) { return new TSVector(_a.x * _s, _a.y * _s, _a.z * _s); }
        public static TSVector operator *(FP _s, TSVector _a) { return new TSVector(_a.x * _s, _a.y * _s, _a.z * _s); }
        public static TSVector operator /(TSVector _a, FP _s) { return new TSVector(_a.x / _s, _a.y / _s, _a.z / _s); }
        public static bool operator ==(TSVector _a, TSVector _b) { return _a.x == _b.x && _a.y == _b.y && _a.z == _b.z; }
        public static bool operator !=(TSVector _a, TSVector _b) { return !(_a == _b); }

        public bool Equals(TSVector _o) { return this == _o; }
        public override bool Equals(object _o) { return _o is TSVector && this == (TSVector)_o; }
        public override int GetHashCode() { return HashCode.Combine(x, y, z); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }
}
