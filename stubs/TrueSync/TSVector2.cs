// Stand-in for TrueSync.TSVector2: a 2D vector of FP (the library is not shipped; see README).
using System;

namespace TrueSync
{
    [Serializable]
    public struct TSVector2 : IEquatable<TSVector2>
    {
        public FP x;
        public FP y;

        public static readonly TSVector2 zero = new TSVector2(0, 0);

        public TSVector2(FP _x, FP _y)
        {
            x = _x;
            y = _y;
        }

        public FP sqrMagnitude { get { return x * x + y * y; } }
        public FP magnitude { get { return FP.Sqrt(sqrMagnitude); } }

        public static FP Distance(TSVector2 _a, TSVector2 _b) { return (_a - _b).magnitude; }

        public static TSVector2 Normalize(TSVector2 _v)
        {
            FP len = _v.magnitude;
            return len == FP.Zero ? zero : new TSVector2(_v.x / len, _v.y / len);
        }

        public static TSVector2 operator +(TSVector2 _a, TSVector2 _b) { return new TSVector2(_a.x + _b.x, _a.y + _b.y); }
        public static TSVector2 operator -(TSVector2 _a, TSVector2 _b) { return new TSVector2(_a.x - _b.x, _a.y - _b.y); }
        public static TSVector2 operator -(TSVector2 _a) { return new TSVector2(-_a.x, -_a.y); }
        public static TSVector2 operator *(TSVector2 _a, FP _s) { return new TSVector2(_a.x * _s, _a.y * _s); }
        public static TSVector2 operator *(FP _s, TSVector2 _a) { return new TSVector2(_a.x * _s, _a.y * _s); }
        public static TSVector2 operator /(TSVector2 _a, FP _s) { return new TSVector2(_a.x / _s, _a.y / _s); }
        public static bool operator ==(TSVector2 _a, TSVector2 _b) { return _a.x == _b.x && _a.y == _b.y; }
        public static bool operator !=(TSVector2 _a, TSVector2 _b) { return !(_a == _b); }

        public bool Equals(TSVector2 _o) { return this == _o; }
        public override bool Equals(object _o) { return _o is TSVector2 && this == (TSVector2)_o; }
        public override int GetHashCode() { return HashCode.Combine(x, y); }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }
}
