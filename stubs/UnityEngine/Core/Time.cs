// Stand-in for UnityEngine.Time: frame time driven by Engine.Tick (the engine is not rebuilt; see README).
namespace UnityEngine
{
    /// <summary>
    /// Time moves only when advance is given a step; realtimeSinceStartup adds that step, unlike
    /// Unity, which reads the real clock.
    /// </summary>
    public static class Time
    {
        static float _g_timeScale = 1f;

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeSinceLevelLoad { get; private set; }
        public static int frameCount { get; private set; }

        public static float timeScale
        {
            get { return _g_timeScale; }
            set { _g_timeScale = value < 0f ? 0f : value; }
        }

        internal static void advance(float _dt)
        {
            frameCount++;
            unscaledDeltaTime = _dt;
            deltaTime = _dt * _g_timeScale;
            unscaledTime += _dt;
            realtimeSinceStartup += _dt;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
        }

        internal static void reset()
        {
            deltaTime = unscaledDeltaTime = time = unscaledTime = realtimeSinceStartup = timeSinceLevelLoad = 0f;
            frameCount = 0;
            _g_timeScale = 1f;
        }
    }
}
