// Stand-in for UnityEngine.Random (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static int _g_seed = Environment.TickCount;
        static System.Random _g_rng = new System.Random(_g_seed);

        public static void InitState(int _seed)
        {
            _g_seed = _seed;
            _g_rng = new System.Random(_seed);
        }

        public static int seed
        {
            get { return _g_seed; }
            set { InitState(value); }
        }

        public static float value
        {
            get { return (float)_g_rng.NextDouble(); }
        }

        public static float Range(float _min, float _max)
        {
            return _min + (float)_g_rng.NextDouble() * (_max - _min);
        }

        public static int Range(int _min, int _max)
        {
            if (_max <= _min) return _min;
            return _g_rng.Next(_min, _max);
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float a = Range(0f, 2f * Mathf.PI), r = Mathf.Sqrt(value);
                return new Vector2(Mathf.Cos(a) * r, Mathf.Sin(a) * r);
            }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                float z = Range(-1f, 1f), a = Range(0f, 2f * Mathf.PI), r = Mathf.Sqrt(1f - z * z);
                return new Vector3(Mathf.Cos(a) * r, Mathf.Sin(a) * r, z);
            }
        }

        public static Vector3 insideUnitSphere
        {
            get { return onUnitSphere * Mathf.Pow(value, 1f / 3f); }
        }

        public static Quaternion rotation
        {
            get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); }
        }
    }
}
