/*
 * Notifies every ISkipListener in the meta context when an entity's Skip flag is set or cleared.
 * The callback carries only the entity, because Skip holds no value. Listeners are gathered from
 * all entities with SkipListener, and each changed entity is delivered to all of them.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SkipEventSystem : ReactiveSystem<MetaEntity>
{
    readonly IGroup<MetaEntity> _listeners;
    readonly List<MetaEntity> _entityBuffer;
    readonly List<ISkipListener> _listenerBuffer;

    public SkipEventSystem(Contexts contexts) : base(contexts.meta)
    {
        _listeners = contexts.meta.GetGroup(MetaMatcher.SkipListener);
        _entityBuffer = new List<MetaEntity>();
        _listenerBuffer = new List<ISkipListener>();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
    {
        // Set and clear both reach the listeners, which read entity.isSkip to tell them apart.
        return context.CreateCollector(MetaMatcher.Skip.AddedOrRemoved());
    }

    protected override bool Filter(MetaEntity entity)
    {
        // Accepting every entity keeps the removal events, which a check for the flag would throw
        // away.
        return true;
    }

    protected override void Execute(List<MetaEntity> entities)
    {
        foreach (var e in entities)
        {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Iterating a copy lets a listener unregister itself inside OnSkip.
                _listenerBuffer.AddRange(listenerEntity.skipListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnSkip(e);
                }
            }
        }
    }
}
