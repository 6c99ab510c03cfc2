/*
 * The tolerance is absolute, not relative to the size of the values.
 */
using System;

namespace SLGBattle
{
    /// <summary>
    /// Float comparisons within a small tolerance.
    /// </summary>
    public static class FloatUtil
    {
        public const float EPSILON = 0.0001f;

        public static bool Equal(float _a, float _b)
        {
            return Math.Abs(_a - _b) < EPSILON;
        }

        public static bool GreaterThanOrEqual(float _a, float _b)
        {
            // True when _a exceeds _b or lies within EPSILON of it. For example, 0.99995 counts as
            // ≥ 1 because the gap is 0.00005.
            return _a > _b || Equal(_a, _b);
        }
    }
}
