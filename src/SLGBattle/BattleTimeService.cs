using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Time as the battle reads it: the input's time scale and the engine's clock.
    /// </summary>
    public class BattleTimeService : IBattleTimeService
    {
        private FP _m_timeScale = 1;

        public FP timeScale
        {
            get { return _m_timeScale; }
            set { _m_timeScale = value; }
        }

        public FP deltaTime { get { return UnityEngine.Time.deltaTime; } }

        public FP realTimeSinceStartup { get { return UnityEngine.Time.realtimeSinceStartup; } }
    }
}
