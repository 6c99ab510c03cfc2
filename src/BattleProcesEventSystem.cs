/*
 * Broadcasts BattleProces additions to every IBattleProcesListener, passing BattleProceType. The
 * collector fills up as components are added, and Execute empties it. Each triggering entity is
 * then reported to every listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BattleProcesEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IBattleProcesListener> _listenerBuffer;

    public BattleProcesEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BattleProcesListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IBattleProcesListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.BattleProces.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasBattleProces;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.battleProces;
            // GetEntities refills the reused _entityBuffer, so no list is allocated per event.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // A snapshot of the listener list, so a listener can remove itself inside its
                // callback.
                _listenerBuffer.AddRange(listenerEntity.battleProcesListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnBattleProces(e, component.BattleProceType);
                }
            }
        }
    }
}
