/*
 * Delivers each BuffAddNotice addition to every IBuffAddNoticeListener, passing the caster and
 * injured instance ids, skill and buff ids, effect info, start time, duration and cast-skill flag.
 * Values come from the component at execution time, so only the latest notice on an entity reaches
 * listeners.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BuffAddNoticeEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IBuffAddNoticeListener> _listenerBuffer;

    public BuffAddNoticeEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BuffAddNoticeListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IBuffAddNoticeListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.BuffAddNotice.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // This check drops entities whose notice was removed before the system ran.
        return entity.hasBuffAddNotice;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.buffAddNotice;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.buffAddNoticeListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    // The arguments follow the component's field order, so a new field must be
                    // added here and to the listener interface.
                    listener.OnBuffAddNotice(e, component.CastInstanceId, component.InjuredInstanceId, component.SkillID, component.BuffID, component.EffectInfo, component.StartTime, component.DurationTime, component.IsCastSkill);
                }
            }
        }
    }
}
