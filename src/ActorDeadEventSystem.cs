/*
 * Tells listeners that a logic entity has become dead: each entity collected when ActorDead is
 * added, and still flagged dead, is passed to every listener on every entity holding an
 * ActorDeadListener component. Each listener therefore hears of all deaths, not just its own
 * entity's.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ActorDeadEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IActorDeadListener> _listenerBuffer;

    public ActorDeadEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorDeadListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IActorDeadListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.ActorDead.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.isActorDead;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // The listener list is copied first so a callback may add or remove listeners
                // without breaking the enumeration.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.actorDeadListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnActorDead(e);
                }
            }
        }
    }
}
