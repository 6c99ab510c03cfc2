/*
 * Reports each PlayerSkillState component added to a logic entity to every
 * IPlayerSkillStateListener held on listener entities, passing its status and skill ID. Listeners
 * are called in group order, once per collected entity, from a copy of each listener list.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PlayerSkillStateEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IPlayerSkillStateListener> _listenerBuffer;

    public PlayerSkillStateEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.PlayerSkillStateListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IPlayerSkillStateListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.PlayerSkillState.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // Drops entities that lost the component between collection and Execute.
        return entity.hasPlayerSkillState;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.playerSkillState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.playerSkillStateListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    // With two collected entities and three listeners in all, this call runs six
                    // times.
                    listener.OnPlayerSkillState(e, component.PlayerSkillStatus, component.SkillID);
                }
            }
        }
    }
}
