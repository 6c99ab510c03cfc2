// Stand-in for TrueSync.FP: a Q32.32 fixed-point number held in one long (the library is not shipped; see README).
using System;
using System.Globalization;

namespace TrueSync
{
    [Serializable]
    public struct FP : IEquatable<FP>, IComparable<FP>
    {
        public const int FRACTIONAL_BITS = 32;
        public const long ONE = 1L << FRACTIONAL_BITS;
        public long _serializedValue;

        public static readonly FP Zero = new FP(0L);
        public static readonly FP One = new FP(ONE);
        public static readonly FP MaxValue = new FP(long.MaxValue);
        private static readonly FP Ln2 = new FP(2977044472L);

        private FP(long _raw)
        {
            _serializedValue = _raw;
        }

        public long RawValue { get { return _serializedValue; } }
        public static FP FromRaw(long _raw) { return new FP(_raw); }

        public float AsFloat() { return (float)this; }

        public static FP operator +(FP _a, FP _b) { return new FP(_a._serializedValue + _b._serializedValue); }
        public static FP operator -(FP _a, FP _b) { return new FP(_a._serializedValue - _b._serializedValue); }
        public static FP operator -(FP _a) { return new FP(-_a._serializedValue); }
        public static FP operator *(FP _a, FP _b) { return new FP((long)(((Int128)_a._serializedValue * _b._serializedValue) >> FRACTIONAL_BITS)); }
        public static FP operator /(FP _a, FP _b)
        {
            if (_b._serializedValue == 0)
            {
                throw new DivideByZeroException();
            }
            return new FP((long)(((Int128)_a._serializedValue << FRACTIONAL_BITS) / _b._serializedValue));
        }
        public static FP operator %(FP _a, FP _b) { return new FP(_a._serializedValue % _b._serializedValue); }

        public static bool operator ==(FP _a, FP _b) { return _a._serializedValue == _b._serializedValue; }
        public static bool operator !=(FP _a, FP _b) { return _a._serializedValue != _b._serializedValue; }
        public static bool operator <(FP _a, FP _b) { return _a._serializedValue < _b._serializedValue; }
        public static bool operator >(FP _a, FP _b) { return _a._serializedValue > _b._serializedValue; }
        public static bool operator <=(FP _a, FP _b) { return _a._serializedValue <= _b._serializedValue; }
        public static bool operator >=(FP _a, FP _b) { return _a._serializedValue >= _b._serializedValue; }

        public static implicit operator FP(int _v) { return new FP((long)_v << FRACTIONAL_BITS); }
        public static implicit operator FP(long _v) { return new FP(_v << FRACTIONAL_BITS); }
        public static implicit operator FP(float _v) { return new FP((long)((double)_v * ONE)); }
        public static implicit operator FP(double _v) { return new FP((long)(_v * ONE)); }
        public static explicit operator int(FP _v) { return (int)(_v._serializedValue >> FRACTIONAL_BITS); }
        public static explicit operator long(FP _v) { return _v._serializedValue >> FRACTIONAL_BITS; }
        public static explicit operator float(FP _v) { return (float)((double)_v._serializedValue / ONE); }
        public static explicit operator double(FP _v) { return (double)_v._serializedValue / ONE; }

        public static FP Abs(FP _v) { return _v._serializedValue < 0 ? -_v : _v; }

        public static FP Sqrt(FP _v)
        {
            if (_v._serializedValue < 0)
            {
                throw new ArgumentOutOfRangeException("_v", "Negative value passed to Sqrt");
            }
            // sqrt(r / 2^32) * 2^32 == sqrt(r * 2^32)
            UInt128 n = (UInt128)(ulong)_v._serializedValue << FRACTIONAL_BITS;
            UInt128 res = 0;
            UInt128 bit = (UInt128)1 << 126;
            while (bit > n)
            {
                bit >>= 2;
            }
            while (bit != 0)
            {
                if (n >= res + bit)
                {
                    n -= res + bit;
                    res = (res >> 1) + bit;
                }
                else
                {
                    res >>= 1;
                }
                bit >>= 2;
            }
            return new FP((long)res);
        }

        public static FP Log2(FP _v)
        {
            if (_v._serializedValue <= 0)
            {
                throw new ArgumentOutOfRangeException("_v", "Non-positive value passed to Log2");
            }
            long raw = _v._serializedValue;
            int msb = 63 - System.Numerics.BitOperations.LeadingZeroCount((ulong)raw);
            long result = (long)(msb - FRACTIONAL_BITS) << FRACTIONAL_BITS;
            UInt128 y = msb >= FRACTIONAL_BITS ? (UInt128)(ulong)(raw >> (msb - FRACTIONAL_BITS)) : (UInt128)(ulong)(raw << (FRACTIONAL_BITS - msb));
            for (int i = 1; i <= FRACTIONAL_BITS; i++)
            {
                y = (y * y) >> FRACTIONAL_BITS;
                if (y >= (UInt128)(2 * ONE))
                {
                    y >>= 1;
                    result |= 1L << (FRACTIONAL_BITS - i);
                }
            }
            return new FP(result);
        }

        public static FP Pow2(FP _v)
        {
            long ip = _v._serializedValue >> FRACTIONAL_BITS;
            if (ip >= 31)
            {
                return MaxValue;
            }
            if (ip < -FRACTIONAL_BITS)
            {
                return Zero;
            }
            FP x = new FP(_v._serializedValue & (ONE - 1)) * Ln2;
            FP term = One, sum = One;
            for (int k = 1; k < 30 && term._serializedValue != 0; k++)
            {
                term = term * x / k;
                sum += term;
            }
            return new FP(ip >= 0 ? sum._serializedValue << (int)ip : sum._serializedValue >> (int)-ip);
        }

        public static FP Pow(FP _b, FP _e)
        {
            if (_e._serializedValue == 0)
            {
                return One;
            }
            if (_b._serializedValue == 0)
            {
                return Zero;
            }
            if ((_e._serializedValue & (ONE - 1)) == 0)
            {
                long n = (long)_e;
                FP r = One, b = n < 0 ? One / _b : _b;
                for (ulong m = (ulong)Math.Abs(n); m != 0; m >>= 1)
                {
                    if ((m & 1) != 0)
                    {
                        r *= b;
                    }
                    if (m > 1)
                    {
                        b *= b;
                    }
                }
                return r;
            }
            if (_b._serializedValue < 0)
            {
                throw new ArgumentOutOfRangeException("_b", "Negative base with a fractional exponent");
            }
            return Pow2(_e * Log2(_b));
        }

        public bool Equals(FP _o) { return _serializedValue == _o._serializedValue; }
        public override bool Equals(object _o) { return _o is FP && ((FP)_o)._serializedValue == _serializedValue; }
        public override int GetHashCode() { return _serializedValue.GetHashCode(); }
        public int CompareTo(FP _o) { return _serializedValue.CompareTo(_o._serializedValue); }
        public override string ToString() { return ((float)this).ToString(CultureInfo.InvariantCulture); }
    }
}
