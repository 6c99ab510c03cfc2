/*
 * Keeps actor life bars in step with battle logic by forwarding to the game view service. Each
 * frame it repositions the bar of every entity with an actor instance. HP and SP listener
 * callbacks push new values, and when the battle turns Doing, a bar is created for each actor that
 * has HP. Initialize must register the listeners on the battle entity for the callbacks to arrive.
 */
using SLGGame;
using TrueSync;
using UnityEngine;

namespace SLGBattle
{
    public class ActorLifeBarViewSystem : Entitas.IExecuteSystem, IActorSpListener, IActorHpListener, Entitas.IInitializeSystem, Entitas.ITearDownSystem, IBattleStateListener
    {
        LogicContext _m_logicContext;
        MetaContext _metaContext;
        Entitas.IGroup<LogicEntity> _m_actorEntities;

        public ActorLifeBarViewSystem(Contexts _contexts)
        {
            _m_logicContext = _contexts.logic;
            _metaContext = _contexts.meta;
            _m_actorEntities = _m_logicContext.GetGroup(LogicMatcher.ActorInstance);
        }

        public void Execute()
        {
            foreach (var _actor in _m_actorEntities)
            {
                UpdateLifeBarPos(_actor);
            }
        }

        void UpdateLifeBarPos(LogicEntity _actorEntity)
        {
            _metaContext.service.I.gameViewService.UpdateLifeBarPos(_actorEntity);
        }

        /// <summary>
        /// View errors are logged instead of thrown, so listener dispatch and the logic frame carry
        /// on.
        /// </summary>
        public void OnActorSp(LogicEntity _entity, FP _Sp)
        {
            try
            {
                _metaContext.service.I.gameViewService.UpdateActorSp(_entity, _Sp);
            }
            catch (System.Exception e)
            {
                Services.Debug.LogException(e);
            }
        }

        /// <summary>
        /// Same logging guard as for SP.
        /// </summary>
        public void OnActorHp(LogicEntity _entity, FP _Hp)
        {
            try
            {
                _metaContext.service.I.gameViewService.UpdateActorHp(_entity, _Hp);
            }
            catch (System.Exception e)
            {
                Services.Debug.LogException(e);
            }
        }

        public void Initialize()
        {
            _m_logicContext.battleEntity.AddActorSpListener(this);
            _m_logicContext.battleEntity.AddActorHpListener(this);
            _m_logicContext.battleEntity.AddBattleStateListener(this);
        }

        public void TearDown()
        {
            if (_m_logicContext.battleEntity.hasActorSpListener)
            {
                _m_logicContext.battleEntity.RemoveActorSpListener();
            }
            if (_m_logicContext.battleEntity.hasActorHpListener)
            {
                _m_logicContext.battleEntity.RemoveActorHpListener();
            }

            if (_m_logicContext.battleEntity.hasBattleStateListener)
            {
                _m_logicContext.battleEntity.RemoveBattleStateListener();
            }
        }

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            // Bars are created only when the battle turns Doing, and actors without ActorHp get
            // none, yet their bar position is still updated every frame.
            if (BattleState == BattleState.Doing)
            {
                foreach (var _actor in _m_actorEntities)
                {
                    if (_actor.hasActorHp)
                    {
                        _metaContext.service.I.gameViewService.CreateLifeBarView(_actor);
                    }
                }
            }
        }
    }
}
