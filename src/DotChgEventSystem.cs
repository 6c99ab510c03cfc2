/*
 * Sends each DotChg addition to every IDotChgListener with the hero instance id, the effect id and
 * a show flag. Triggering entities are processed in collector order, and each one reaches every
 * listener entity currently in the group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DotChgEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IDotChgListener> _listenerBuffer;

    public DotChgEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.DotChgListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IDotChgListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.DotChg.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // This check skips entities whose DotChg was removed after collection.
        return entity.hasDotChg;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.dotChg;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Snapshotting allows listeners to modify this list during the callback.
                _listenerBuffer.AddRange(listenerEntity.dotChgListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnDotChg(e, component.HeroInstanceId, component.SfxID, component.IsSfxShow);
                }
            }
        }
    }
}
