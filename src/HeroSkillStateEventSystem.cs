/*
 * Each HeroSkillState component added to a logic entity goes to every IHeroSkillStateListener held
 * by entities in the HeroSkillStateListener group. The collector gathers entities when the
 * component is added, and Execute passes the status and hero instance id.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HeroSkillStateEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    /// <summary>
    /// Both lists are reused across Execute calls, so they are cleared or refilled rather than
    /// reallocated.
    /// </summary>
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IHeroSkillStateListener> _listenerBuffer;

    public HeroSkillStateEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.HeroSkillStateListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IHeroSkillStateListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.HeroSkillState.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // This drops entities whose HeroSkillState was removed after collection but before
        // Execute.
        return entity.hasHeroSkillState;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.heroSkillState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // A snapshot of the list, so a listener that adds or removes listeners during its
                // callback does not invalidate this loop.
                _listenerBuffer.AddRange(listenerEntity.heroSkillStateListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnHeroSkillState(e, component.HeroSkillStatus, component.HeroInstanceID);
                }
            }
        }
    }
}
