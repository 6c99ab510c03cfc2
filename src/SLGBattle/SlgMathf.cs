/*
 * Min, max, clamp and sign helpers on float and int, with Acos and Sqrt worked in double through
 * System.Math and cast back to float.
 */
using System;

namespace SLGBattle
{
    /// <summary>
    /// Float helpers for the battle's own vector types.
    /// </summary>
    public static class SlgMathf
    {
        public static int Max(int _a, int _b)
        {
            return _a > _b ? _a : _b;
        }

        public static float Max(float _a, float _b)
        {
            return _a > _b ? _a : _b;
        }

        public static float Min(float _a, float _b)
        {
            return _a < _b ? _a : _b;
        }

        /// <summary>
        /// The minimum is tested first: Clamp(5, 0, 1) gives 1 and Clamp(-2, 0, 1) gives 0.
        /// </summary>
        public static float Clamp(float _value, float _min, float _max)
        {
            if (_value < _min)
            {
                return _min;
            }
            return _value > _max ? _max : _value;
        }

        public static float Clamp01(float _value)
        {
            return Clamp(_value, 0f, 1f);
        }

        /// <summary>
        /// Inputs outside -1..1 give NaN, so a cosine rounded to 1.0000001 needs Clamp(f, -1f, 1f)
        /// first.
        /// </summary>
        public static float Acos(float _f)
        {
            return (float)Math.Acos(_f);
        }

        public static float Sqrt(float _f)
        {
            return (float)Math.Sqrt(_f);
        }

        /// <summary>
        /// Zero counts as positive: Sign(0f) returns 1f, not 0.
        /// </summary>
        public static float Sign(float _f)
        {
            return _f >= 0f ? 1f : -1f;
        }
    }
}
