/*
 * Broadcasts hp changes: each entity collected when ActorHp is added and still holding it is
 * passed with its Hp to every listener on every entity that has an ActorHpListener component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ActorHpEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IActorHpListener> _listenerBuffer;

    public ActorHpEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorHpListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IActorHpListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.ActorHp.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // Filter checks again at execution, dropping entities whose ActorHp was removed after they
        // were collected.
        return entity.hasActorHp;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.actorHp;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Listeners are copied first so a callback may edit the list mid-loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.actorHpListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnActorHp(e, component.Hp);
                }
            }
        }
    }
}
