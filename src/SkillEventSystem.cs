/*
 * Forwards each addition of the logic context's Skill component, with all its fields, to every
 * ISkillListener held by any entity with SkillListener. Entities that lost the component before
 * Execute are filtered out. Both the entity buffer and the listener buffer are reused across runs,
 * so a run allocates no new lists.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SkillEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<ISkillListener> _listenerBuffer;

    public SkillEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.SkillListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<ISkillListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.Skill.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasSkill;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.skill;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.skillListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    // The eleven component fields go through unchanged in this order; a new field
                    // in the component needs a matching change to OnSkill and to this call.
                    listener.OnSkill(e, component.SkillLevelRef, component.CastTime, component.Duration, component.HitDelay, component.IsHited, component.OwerInstanceId, component.TargetInstanceId, component.BulletId, component.HurtTipType, component.IsCastSkill, component.Towards);
                }
            }
        }
    }
}
