/*
 * Passes each BuffDisappearNotice addition on to every IBuffDisappearNoticeListener with the hero
 * instance id and the buff id. Because collection happens per entity, two notices set on one
 * entity before the system runs reach listeners as a single call carrying the later buff id.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BuffDisappearNoticeEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IBuffDisappearNoticeListener> _listenerBuffer;

    public BuffDisappearNoticeEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BuffDisappearNoticeListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IBuffDisappearNoticeListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.BuffDisappearNotice.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasBuffDisappearNotice;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.buffDisappearNotice;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Each value list must be non-null, and it is copied so callbacks may change it
                // safely.
                _listenerBuffer.AddRange(listenerEntity.buffDisappearNoticeListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnBuffDisappearNotice(e, component.HeroInstanceId, component.BuffID);
                }
            }
        }
    }
}
