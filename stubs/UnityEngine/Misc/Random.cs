// Stand-in for UnityEngine.Random (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static int _g_seed = Environment.TickCount;
        static System.Random _g_rng = new System.Random(_g_seed);

        public static int Range(int _min, int _max)
        {
            if (_max <= _min) return _min;
            return _g_rng.Next(_min, _max);
        }
    }
}
