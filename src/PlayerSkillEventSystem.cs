/*
 * Passes the values of each newly added PlayerSkill component to every IPlayerSkillListener
 * registered on logic entities. For each added entity, every listener entity's list is copied into
 * a reused buffer, and each listener is called with the cast time, duration, hit delay and hit
 * flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PlayerSkillEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IPlayerSkillListener> _listenerBuffer;

    public PlayerSkillEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.PlayerSkillListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IPlayerSkillListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.PlayerSkill.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // Skips entities whose PlayerSkill was removed after being collected, so e.playerSkill is
        // only read while it is present.
        return entity.hasPlayerSkill;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            // Read once per entity, so every listener gets the same values.
            var component = e.playerSkill;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.playerSkillListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnPlayerSkill(e, component.CastTime, component.Duration, component.HitDelay, component.IsHited);
                }
            }
        }
    }
}
