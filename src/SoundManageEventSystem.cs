/*
 * Sends each addition of the logic context's SoundManage component to every ISoundManageListener
 * registered on any entity with SoundManageListener, passing the entity and its PlaySoundID.
 * Filter drops entities whose component was removed after collection. Several additions collected
 * in one frame give one call per entity per listener, in collection order.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SoundManageEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<ISoundManageListener> _listenerBuffer;

    public SoundManageEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.SoundManageListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<ISoundManageListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.SoundManage.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasSoundManage;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.soundManage;
            // The reused buffer is refilled from the group for each changed entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Snapshot so callbacks may modify the stored listener list.
                _listenerBuffer.AddRange(listenerEntity.soundManageListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnSoundManage(e, component.PlaySoundID);
                }
            }
        }
    }
}
