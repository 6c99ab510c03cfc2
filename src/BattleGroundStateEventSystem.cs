/*
 * Forwards each BattleGroundState addition to all IBattleGroundStateListener instances found in
 * BattleGroundStateListener components, with CurBattleGround as the payload. Every triggering
 * entity is sent to every listener entity, in collection order.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BattleGroundStateEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IBattleGroundStateListener> _listenerBuffer;

    public BattleGroundStateEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BattleGroundStateListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IBattleGroundStateListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.BattleGroundState.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // This check skips an entity whose component was removed after it was collected, so
        // e.battleGroundState is never read when it is absent.
        return entity.hasBattleGroundState;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.battleGroundState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Every entity in the listener group needs a non-null value, because AddRange
                // throws on null.
                _listenerBuffer.AddRange(listenerEntity.battleGroundStateListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnBattleGroundState(e, component.CurBattleGround);
                }
            }
        }
    }
}
