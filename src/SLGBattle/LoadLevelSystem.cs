/*
 * Marks the level part of loading as finished: when a LoadLevel entity is collected, the logic
 * loading progress is set to 0.5. BattleInitSystem and LoadActorsSystem wait for that value before
 * they handle actors.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    public class LoadLevelSystem : ReactiveSystem<LogicEntity>, ICleanupSystem
    {
        private readonly LogicContext _logic;

        public LoadLevelSystem(Contexts _contexts) : base(_contexts.logic)
        { 
            _logic = _contexts.logic;
        }

        public void Cleanup()
        {
             
        }

        protected override void Execute(List<LogicEntity> entities)
        {
            // Writes the field directly instead of using ReplaceLoading, so Entitas raises no
            // component-replaced event for this change.
            _logic.loadingEntity.loading.Progress = 0.5f;
        }

        protected override bool Filter(LogicEntity entity)
        {
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            // Collects entities when the LoadLevel component is added.
            return context.CreateCollector(LogicMatcher.LoadLevel);
        }
    }
}
