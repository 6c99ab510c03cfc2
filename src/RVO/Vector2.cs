/*
 * Each operator builds a new vector from its operands' components, and * is overloaded both to
 * scale by a float and to take a dot product.
 */
using System;

namespace RVO
{
    /// <summary>
    /// A 2D vector of the avoidance simulation (x and z of the battlefield).
    /// </summary>
    public struct Vector2
    {
        internal float x_;
        internal float y_;

        public Vector2(float _x, float _y)
        {
            x_ = _x;
            y_ = _y;
        }

        public float x()
        {
            return x_;
        }

        public float y()
        {
            return y_;
        }

        public static Vector2 operator +(Vector2 _a, Vector2 _b)
        {
            return new Vector2(_a.x_ + _b.x_, _a.y_ + _b.y_);
        }

        public static Vector2 operator -(Vector2 _a, Vector2 _b)
        {
            return new Vector2(_a.x_ - _b.x_, _a.y_ - _b.y_);
        }

        public static Vector2 operator *(Vector2 _a, float _s)
        {
            return new Vector2(_a.x_ * _s, _a.y_ * _s);
        }

        /// <summary>
        /// Dot product: (1,2)*(3,4) is 3+8 = 11, and a vector times itself gives its squared
        /// length.
        /// </summary>
        public static float operator *(Vector2 _a, Vector2 _b)
        {
            return _a.x_ * _b.x_ + _a.y_ * _b.y_;
        }
    }
}
