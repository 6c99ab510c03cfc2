/*
 * Tells every ISkillReleaseSwitchListener in the logic context when an entity gains
 * SkillReleaseSwitch, passing the entity and its IsCanCastSkill flag. Filter rechecks the
 * component because the collector keeps entities that lose it before Execute. Listeners are found
 * through the SkillReleaseSwitchListener group, so any entity may hold listeners for changes on
 * any other.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SkillReleaseSwitchEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<ISkillReleaseSwitchListener> _listenerBuffer;

    public SkillReleaseSwitchEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.SkillReleaseSwitchListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<ISkillReleaseSwitchListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.SkillReleaseSwitch.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasSkillReleaseSwitch;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.skillReleaseSwitch;
            // The group is snapshotted into the shared buffer once per changed entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // A copy is made so callbacks can change the stored list safely.
                _listenerBuffer.AddRange(listenerEntity.skillReleaseSwitchListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnSkillReleaseSwitch(e, component.IsCanCastSkill);
                }
            }
        }
    }
}
