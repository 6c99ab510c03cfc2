/*
 * Advances the battle clock in fixed steps of DefaultDeltaTime while the battle is Doing or Over,
 * whatever the real frame length, and records real elapsed time separately. A time scale below
 * 0.001 sets DeltaTime to 0 and freezes Time, which other systems read as their step.
 */
using Entitas;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    public class TimeSystem : IExecuteSystem
    {
        private Contexts _m_Context;

        private MetaContext _metaContext;

        /// <summary>
        /// Public and static, so every TimeSystem shares the same step size.
        /// </summary>
        public static FP DefaultDeltaTime = 0.033f;

        public TimeSystem(Contexts _contexts, bool simulation = false)
        {
            _m_Context = _contexts;
            _metaContext = _contexts.meta;

            LogicContext logicContext = _m_Context.logic;
            logicContext.SetTime(System.Environment.TickCount, 1, 0, 0, simulation, 0, GeneralTable.Instance.DungeonBattleTime);

            //初始化开始战斗时的时间
            _m_Context.logic.time.BattleStartTime = _metaContext.service.I.timeService.realTimeSinceStartup;
        }

        public void Execute()
        {
            if (_m_Context.logic.battleState.BattleState == BattleState.Doing ||
                _m_Context.logic.battleState.BattleState == BattleState.Over )
            {
                UpdateTime();
            }
        }

        private void UpdateTime()
        {
            TimeComponent component = _m_Context.logic.time;

            // RealTime is wall time since the battle started and keeps running while the clock is
            // paused.
            component.RealTime = _metaContext.service.I.timeService.realTimeSinceStartup - _m_Context.logic.time.BattleStartTime;

            FP timeScale = _metaContext.service.I.timeService.timeScale;
            // A paused game leaves Time and FrameCount unchanged.
            if(timeScale < 0.001f)
            {
                component.DeltaTime = 0;
                return;
            }

            component.DeltaTime = TimeSystem.DefaultDeltaTime;
            component.Time += component.DeltaTime;
            // FrameCount is derived from Time, e.g. after 30 steps Time is 0.99 and FrameCount is
            // 30.
            component.FrameCount = component.Time / TimeSystem.DefaultDeltaTime;
        }
    }
}
