/*
 * Reports each DodgeNotice addition to every IDodgeNoticeListener with the attacker id and the
 * dodger id. If two dodges land on one entity before the system runs, only the later pair is
 * delivered, because the collector holds the entity once.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DodgeNoticeEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IDodgeNoticeListener> _listenerBuffer;

    public DodgeNoticeEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.DodgeNoticeListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IDodgeNoticeListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.DodgeNotice.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasDodgeNotice;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.dodgeNotice;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Each listener list must be non-null, and it is copied so callbacks can change
                // it.
                _listenerBuffer.AddRange(listenerEntity.dodgeNoticeListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnDodgeNotice(e, component.AttackerId, component.DodgersId);
                }
            }
        }
    }
}
