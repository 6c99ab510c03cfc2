/*
 * Once the battle state is Over, stops the winning side's movement and puts its units into the
 * VICTORY state. Attackers win when Victory is true, otherwise defenders do.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;

namespace SLGBattle
{
    public class BattleOverSystem : ReactiveSystem<LogicEntity>
    {
        LogicContext _logic;

        public BattleOverSystem(Contexts contexts) : base(contexts.logic)
        {
            _logic = contexts.logic;
        }

        /// <summary>
        /// The collected entities are not used; the winners are looked up by Comp each time, so
        /// dead winners that still have an actor state also get VICTORY.
        /// </summary>
        protected override void Execute(List<LogicEntity> entities)
        {
            HashSet<LogicEntity> _entities;
            // 胜利后让攻击者进行胜利动作，反之则是防守者进行胜利动作
            if (_logic.battleState.Victory)
            {
                _entities = _logic.GetEntitiesWithActorInstanceComp(Comp.Attacker);
            }
            else
            {
                _entities = _logic.GetEntitiesWithActorInstanceComp(Comp.Defender);
            }

            foreach (var _entity in _entities)
            {
                // 取消单位移动和移动目的地
                if (_entity.hasMove)
                    _entity.RemoveMove();
                if (_entity.hasMoveTarget)
                    _entity.RemoveMoveTarget();
                // 修改状态为胜利状态
                if (_entity.hasActorState)
                    _entity.ReplaceActorState(ESLGActorState.VICTORY);
            }
        }
#region 提供ReactiveSystem筛选事件

        protected override bool Filter(LogicEntity entity)
        {
            // Checks the global state rather than the entity, so a change to Doing or Stopping is
            // collected but nothing passes.
            return _logic.battleState.BattleState == BattleState.Over;
        }

#endregion

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            return context.CreateCollector(LogicMatcher.BattleState);
        }
    }
}
