/*
 * Broadcasts each addition of the logic context's ShieldManage component to all
 * IShieldManageListener objects held by any entity with ShieldManageListener. Filter rechecks the
 * component because it may be gone by the time the collected batch runs. Every listener receives
 * the changed entity, the hero id and the component's shield info list.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShieldManageEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IShieldManageListener> _listenerBuffer;

    public ShieldManageEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ShieldManageListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IShieldManageListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.ShieldManage.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasShieldManage;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.shieldManage;
            // The group is re-read for every changed entity, so a listener entity added during one
            // callback is also called for the next changed entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // A snapshot, so the callbacks may edit the stored list without breaking
                // enumeration.
                _listenerBuffer.AddRange(listenerEntity.shieldManageListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnShieldManage(e, component.HeroInstanceId, component.ShieldInfoList);
                }
            }
        }
    }
}
