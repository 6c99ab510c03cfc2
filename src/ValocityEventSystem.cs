/*
 * Calls the IValocityListener objects held on the same entity whose Valocity component was added,
 * passing its Value and Coefficient; unlike the broadcast event systems, it keeps no listener
 * group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ValocityEventSystem : ReactiveSystem<LogicEntity>
{
    readonly List<IValocityListener> _listenerBuffer;

    public ValocityEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listenerBuffer = new List<IValocityListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.Valocity.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // Entities without their own ValocityListener are dropped, so no one hears their velocity
        // changes.
        return entity.hasValocity && entity.hasValocityListener;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.valocity;
            _listenerBuffer.Clear();
            // Copied so a listener may change this entity's list during its callback.
            _listenerBuffer.AddRange(e.valocityListener.value);
            foreach (var listener in _listenerBuffer)
            {
                listener.OnValocity(e, component.Value, component.Coefficient);
            }
        }
    }
}
