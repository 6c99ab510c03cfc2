/*
 * Broadcasts anger skill changes: each entity collected when AngerSkillChg is added and still
 * holding it is passed with its HeroInstanceId and AngerVale to every listener on every
 * AngerSkillChgListener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AngerSkillChgEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IAngerSkillChgListener> _listenerBuffer;

    public AngerSkillChgEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.AngerSkillChgListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IAngerSkillChgListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.AngerSkillChg.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // Entities that lost the component between collection and execution are dropped here.
        return entity.hasAngerSkillChg;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.angerSkillChg;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // The copy keeps the loop valid if a callback adds or removes listeners.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.angerSkillChgListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnAngerSkillChg(e, component.HeroInstanceId, component.AngerVale);
                }
            }
        }
    }
}
