/*
 * Broadcasts actor hierarchy changes: for each entity collected when ActorHierarchy is added and
 * still holding it, every listener on every ActorHierarchyListener entity gets that entity with
 * its HeroInstanceId and Layer.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ActorHierarchyEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IActorHierarchyListener> _listenerBuffer;

    public ActorHierarchyEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorHierarchyListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IActorHierarchyListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.ActorHierarchy.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasActorHierarchy;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            // The component is read once per entity, so all listeners receive the same values.
            var component = e.actorHierarchy;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Copying into the reused buffer lets a callback change the listener list without
                // breaking the loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.actorHierarchyListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnActorHierarchy(e, component.HeroInstanceId, component.Layer);
                }
            }
        }
    }
}
