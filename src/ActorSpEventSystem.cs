/*
 * Broadcasts sp changes: each entity collected when ActorSp is added and still holding it is
 * passed with its Sp to every listener of every ActorSpListener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ActorSpEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IActorSpListener> _listenerBuffer;

    public ActorSpEventSystem(Contexts contexts) : base(contexts.logic)
    {
        // The group and both buffers are built once and reused on every execution.
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorSpListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IActorSpListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.ActorSp.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasActorSp;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.actorSp;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // The copy lets a listener add or remove listeners during its callback without
                // breaking the enumeration.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.actorSpListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnActorSp(e, component.Sp);
                }
            }
        }
    }
}
