/*
 * Tells every IPauseListener held on meta entities each time the Pause flag is set on or cleared
 * from a meta entity. Entitas gathers the changed entities, and Execute calls each listener of
 * each listener entity once per changed entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PauseEventSystem : ReactiveSystem<MetaEntity>
{
    readonly IGroup<MetaEntity> _listeners;
    readonly List<MetaEntity> _entityBuffer;
    readonly List<IPauseListener> _listenerBuffer;

    public PauseEventSystem(Contexts contexts) : base(contexts.meta)
    {
        _listeners = contexts.meta.GetGroup(MetaMatcher.PauseListener);
        _entityBuffer = new List<MetaEntity>();
        _listenerBuffer = new List<IPauseListener>();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
    {
        // Set and clear both reach the listeners, which read entity.isPause to tell them apart.
        return context.CreateCollector(MetaMatcher.Pause.AddedOrRemoved());
    }

    protected override bool Filter(MetaEntity entity)
    {
        // Every collected entity passes, including ones whose flag was just cleared.
        return true;
    }

    protected override void Execute(List<MetaEntity> entities)
    {
        foreach (var e in entities)
        {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Copying first lets a callback change the listener list without breaking the
                // loop.
                _listenerBuffer.AddRange(listenerEntity.pauseListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnPause(e);
                }
            }
        }
    }
}
