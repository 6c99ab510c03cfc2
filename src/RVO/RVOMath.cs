using System;

namespace RVO
{
    public static class RVOMath
    {
        public static float absSq(Vector2 _v)
        {
            return _v * _v;
        }

        public static float abs(Vector2 _v)
        {
            return (float)Math.Sqrt(absSq(_v));
        }

        /// <summary>
        /// The unit vector along _v; a zero vector stays zero.
        /// </summary>
        public static Vector2 normalize(Vector2 _v)
        {
            float len = abs(_v);
            return len > 0f ? _v * (1f / len) : _v;
        }
    }
}
