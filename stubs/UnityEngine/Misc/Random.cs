// Stand-in for UnityEngine.Random (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static System.Random _g_rng = new System.Random(Environment.TickCount);

        public static int Range(int _min, int _max)
        {
            if (_max <= _min) return _min;
            return _g_rng.Next(_min, _max);
        }
    }
}
