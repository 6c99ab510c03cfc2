// Stand-in for UnityEngine.Mathf (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Only part of Unity's Mathf exists here, and members such as Pow, Log, Repeat, PingPong,
    /// MoveTowards and LerpAngle are absent.
    /// </summary>
    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Infinity = float.PositiveInfinity;
        public const float Deg2Rad = PI / 180f;
        public const float Rad2Deg = 180f / PI;
        /// <summary>
        /// Unity uses float.Epsilon only where denormals are kept and the smallest normal float
        /// where they are flushed to zero, while this stub always uses float.Epsilon, which also
        /// sets the floor in Approximately.
        /// </summary>
        public static readonly float Epsilon = float.Epsilon;

        public static float Sin(float _f) { return (float)Math.Sin(_f); }
        public static float Cos(float _f) { return (float)Math.Cos(_f); }
        public static float Tan(float _f) { return (float)Math.Tan(_f); }
        public static float Asin(float _f) { return (float)Math.Asin(_f); }
        public static float Acos(float _f) { return (float)Math.Acos(_f); }
        public static float Atan(float _f) { return (float)Math.Atan(_f); }
        public static float Atan2(float _y, float _x) { return (float)Math.Atan2(_y, _x); }
        public static float Sqrt(float _f) { return (float)Math.Sqrt(_f); }
        public static float Abs(float _f) { return Math.Abs(_f); }
        public static int Abs(int _v) { return Math.Abs(_v); }
        public static float Min(float _a, float _b) { return _a < _b ? _a : _b; }
        public static int Min(int _a, int _b) { return _a < _b ? _a : _b; }
        public static float Max(float _a, float _b) { return _a > _b ? _a : _b; }
        public static int Max(int _a, int _b) { return _a > _b ? _a : _b; }

        public static float Min(params float[] _values)
        {
            if (_values.Length == 0) return 0f;
            float m = _values[0];
            foreach (float v in _values) if (v < m) m = v;
            return m;
        }

        public static float Max(params float[] _values)
        {
            if (_values.Length == 0) return 0f;
            float m = _values[0];
            foreach (float v in _values) if (v > m) m = v;
            return m;
        }

        public static float Round(float _f) { return (float)Math.Round(_f, MidpointRounding.ToEven); }
        public static int CeilToInt(float _f) { return (int)Math.Ceiling(_f); }
        public static int FloorToInt(float _f) { return (int)Math.Floor(_f); }
        public static int RoundToInt(float _f) { return (int)Math.Round(_f, MidpointRounding.ToEven); }

        public static float Clamp(float _value, float _min, float _max)
        {
            return _value < _min ? _min : _value > _max ? _max : _value;
        }

        public static int Clamp(int _value, int _min, int _max)
        {
            return _value < _min ? _min : _value > _max ? _max : _value;
        }

        public static float Clamp01(float _value)
        {
            return Clamp(_value, 0f, 1f);
        }

        public static float Lerp(float _a, float _b, float _t) { return _a + (_b - _a) * Clamp01(_t); }

        public static float InverseLerp(float _a, float _b, float _value)
        {
            return _a != _b ? Clamp01((_value - _a) / (_b - _a)) : 0f;
        }

        public static float SmoothDamp(float _current, float _target, ref float _velocity, float _smoothTime)
        {
            return SmoothDamp(_current, _target, ref _velocity, _smoothTime, Infinity, Time.deltaTime);
        }

        public static float SmoothDamp(float _current, float _target, ref float _velocity, float _smoothTime, float _maxSpeed, float _deltaTime)
        {
            _smoothTime = Max(0.0001f, _smoothTime);
            float omega = 2f / _smoothTime;
            float x = omega * _deltaTime;
            float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
            float change = _current - _target;
            float orig = _target;
            float maxChange = _maxSpeed * _smoothTime;
            change = Clamp(change, -maxChange, maxChange);
            _target = _current - change;
            float temp = (_velocity + omega * change) * _deltaTime;
            _velocity = (_velocity - omega * temp) * exp;
            float r = _target + (change + temp) * exp;
            if (orig - _current > 0f == r > orig)
            {
                r = orig;
                _velocity = (r - orig) / _deltaTime;
            }
            return r;
        }

        public static bool Approximately(float _a, float _b)
        {
            return Abs(_b - _a) < Max(1E-06f * Max(Abs(_a), Abs(_b)), Epsilon * 8f);
        }
    }
}
