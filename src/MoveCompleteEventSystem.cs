/*
 * Reacts when MoveComplete is added to a logic entity and calls the listeners stored on that same
 * entity's MoveCompleteListener component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MoveCompleteEventSystem : ReactiveSystem<LogicEntity>
{
    readonly List<IMoveCompleteListener> _listenerBuffer;

    public MoveCompleteEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listenerBuffer = new List<IMoveCompleteListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.MoveComplete.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // The flag may be removed between collection and execution, so the entity must still have
        // it and also have listeners.
        return entity.isMoveComplete && entity.hasMoveCompleteListener;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            // Listeners are copied into a reused buffer first, so a callback can edit the entity's
            // listener list without breaking this loop.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.moveCompleteListener.value);
            foreach (var listener in _listenerBuffer)
            {
                listener.OnMoveComplete(e);
            }
        }
    }
}
