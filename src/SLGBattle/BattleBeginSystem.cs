/*
 * Collects changes to the BattleState component of the logic context and lets them through only
 * while the battle state is Doing.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    /// <summary>
    /// 忽略移动、表现
    /// </summary>
    public class BattleBeginSystem : ReactiveSystem<LogicEntity>
    {
        readonly LogicContext _logic;

        public BattleBeginSystem(Contexts contexts) : base(contexts.logic)
        {
            _logic = contexts.logic;
        }

        protected override void Execute(List<LogicEntity> entities)
        {

        }

        protected override bool Filter(LogicEntity entity)
        {
            // Reads the context-wide battle state rather than the collected entity, so every
            // collected entity passes or fails together.
            return _logic.battleState.BattleState == BattleState.Doing;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            return context.CreateCollector(LogicMatcher.BattleState);
        }
    }
}
