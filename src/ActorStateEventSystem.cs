/*
 * Notifies an entity's own listeners of its state: unlike the broadcast event systems, it handles
 * only entities that hold both ActorState and ActorStateListener, and each passes its ActorState
 * value to its own listeners.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ActorStateEventSystem : ReactiveSystem<LogicEntity>
{
    readonly List<IActorStateListener> _listenerBuffer;

    public ActorStateEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listenerBuffer = new List<IActorStateListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.ActorState.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasActorState && entity.hasActorStateListener;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.actorState;
            // The list is copied so callbacks may change the entity's listener list.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.actorStateListener.value);
            foreach (var listener in _listenerBuffer)
            {
                listener.OnActorState(e, component.ActorState);
            }
        }
    }
}
