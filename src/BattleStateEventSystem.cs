/*
 * Reports each BattleState addition to all registered IBattleStateListener instances, passing the
 * state and the victory flag. The listener group is read again for every triggering entity, so a
 * listener entity added during one callback is reached for the later entities in the same run.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BattleStateEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IBattleStateListener> _listenerBuffer;

    public BattleStateEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BattleStateListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IBattleStateListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.BattleState.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasBattleState;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.battleState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Copying the list keeps the loop valid when callbacks change the stored
                // listeners.
                _listenerBuffer.AddRange(listenerEntity.battleStateListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnBattleState(e, component.BattleState, component.Victory);
                }
            }
        }
    }
}
