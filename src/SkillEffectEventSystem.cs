/*
 * Turns each addition of the logic context's SkillEffect component into OnSkillEffect calls on
 * every ISkillEffectListener registered on any entity carrying SkillEffectListener. The collected
 * entities are rechecked in Filter, because the component can be removed before Execute. The
 * callback gets the caster id, effect target id, sfx id and cast flag. With n changed entities, m
 * listener entities and k listeners each, there are n·m·k calls.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SkillEffectEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<ISkillEffectListener> _listenerBuffer;

    public SkillEffectEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.SkillEffectListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<ISkillEffectListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.SkillEffect.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasSkillEffect;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.skillEffect;
            // The shared buffer is filled with the group's current members.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Iterating a copy keeps the loop valid if a listener changes its own
                // registration.
                _listenerBuffer.AddRange(listenerEntity.skillEffectListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnSkillEffect(e, component.CasterID, component.EffectTargetID, component.SfxID, component.IsCastSkill);
                }
            }
        }
    }
}
