/*
 * Hides the loading window when the battle reaches Doing. Initialize registers this system as a
 * battle state listener on the battle entity, OnBattleState reacts to the Doing state, and
 * TearDown unregisters it if the listener component is still there.
 */
using Entitas;
using SLGGame;

namespace SLGBattle.View
{
    public class LoadingProgressViewSystem : IInitializeSystem, IExecuteSystem, IBattleStateListener, ITearDownSystem
    {
        private Contexts _m_Contexts;

        public LoadingProgressViewSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
        }

        public void Initialize()
        {
            _m_Contexts.logic.battleEntity.AddBattleStateListener(this);
        }

        public void Execute()
        {
            if (_m_Contexts.view.hasLoadingProgressView)
            {
                float progress = _m_Contexts.view.loadingProgressView.ViewProgress;
            }
        }

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            if (BattleState == BattleState.Doing)
            {
                // Hiding is skipped when the window is not shown, so later Doing notifications do
                // nothing.
                if (SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.isShow)
                {
                    SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.hideWnd();
                }
            }
        }

        public void TearDown()
        {
            if (_m_Contexts.logic.battleEntity.hasBattleStateListener)
            {
                _m_Contexts.logic.battleEntity.RemoveBattleStateListener(this, true);
            }
        }
    }
}
