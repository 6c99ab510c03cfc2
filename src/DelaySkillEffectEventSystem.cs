/*
 * Broadcasts each DelaySkillEffect addition to every IDelaySkillEffectListener, passing skill and
 * caster ids, cast time, effect delay, target and effect lists, effect object, hit flag,
 * cast-skill flag and hurt tip type. Values are read when Execute runs, so only the latest effect
 * set on an entity is delivered.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DelaySkillEffectEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IDelaySkillEffectListener> _listenerBuffer;

    public DelaySkillEffectEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.DelaySkillEffectListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IDelaySkillEffectListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.DelaySkillEffect.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // This check drops entities whose effect was removed before execution.
        return entity.hasDelaySkillEffect;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.delaySkillEffect;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.delaySkillEffectListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    // The arguments follow the component's field order, so a new field needs a
                    // change here and in the interface.
                    listener.OnDelaySkillEffect(e, component.SkillID, component.CasterID, component.CastTime, component.EffectDelayTime, component.TargetInstanceList, component.EffectInfoList, component.EffectObj, component.IsHited, component.IsCastSkill, component.HurtTipType);
                }
            }
        }
    }
}
