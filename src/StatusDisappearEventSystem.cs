/*
 * Reports each addition of the logic context's StatusDisappear component to every
 * IStatusDisappearListener registered on any entity with StatusDisappearListener, passing the hero
 * id and buff info. Filter rechecks the component because the collector does not drop entities
 * that lose it before Execute. All three loops run in turn, so each listener sees every changed
 * entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class StatusDisappearEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IStatusDisappearListener> _listenerBuffer;

    public StatusDisappearEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.StatusDisappearListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IStatusDisappearListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.StatusDisappear.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasStatusDisappear;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.statusDisappear;
            // GetEntities fills the shared buffer rather than returning a new array.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // The list is copied so a listener can edit it during OnStatusDisappear.
                _listenerBuffer.AddRange(listenerEntity.statusDisappearListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnStatusDisappear(e, component.HeroInstanceId, component.BuffInfo);
                }
            }
        }
    }
}
