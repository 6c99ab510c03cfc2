/*
 * Sends the two combat numbers of each RecordRealNumber component added to a logic entity to every
 * IRecordRealNumberListener registered on logic listener entities. For each collected entity, the
 * listener group is read again into a buffer, then every listener entity's list is copied and its
 * listeners are called in order.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RecordRealNumberEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IRecordRealNumberListener> _listenerBuffer;

    public RecordRealNumberEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.RecordRealNumberListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IRecordRealNumberListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.RecordRealNumber.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // Keeps only entities that still hold the component, since the collector may hold entities
        // it was removed from.
        return entity.hasRecordRealNumber;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.recordRealNumber;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.recordRealNumberListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    // The argument order is SeverlCombatNumber first, then ClientCombatNumber.
                    listener.OnRecordRealNumber(e, component.SeverlCombatNumber, component.ClientCombatNumber);
                }
            }
        }
    }
}
