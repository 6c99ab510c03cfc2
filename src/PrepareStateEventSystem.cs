/*
 * Forwards the IsPrepare value of each PrepareState component added to a logic entity to every
 * IPrepareStateListener on listener entities. Execute walks the collected entities in order and,
 * for each one, copies every listener entity's list into one buffer before calling OnPrepareState.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PrepareStateEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IPrepareStateListener> _listenerBuffer;

    public PrepareStateEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.PrepareStateListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IPrepareStateListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.PrepareState.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // An entity collected on addition but stripped of the component before Execute is left
        // out, so no stale IsPrepare is sent.
        return entity.hasPrepareState;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.prepareState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.prepareStateListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnPrepareState(e, component.IsPrepare);
                }
            }
        }
    }
}
