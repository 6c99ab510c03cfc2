/*
 * Broadcasts added hero statuses: each entity collected when AddHeroStatus is added and still
 * holding it is passed with its HeroInstanceId and BuffInfo to every listener on every
 * AddHeroStatusListener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AddHeroStatusEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IAddHeroStatusListener> _listenerBuffer;

    public AddHeroStatusEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.AddHeroStatusListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IAddHeroStatusListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.AddHeroStatus.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasAddHeroStatus;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            // The component is fetched once per entity, so every listener gets the same
            // HeroInstanceId and BuffInfo.
            var component = e.addHeroStatus;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Listeners are copied first so a callback may alter the list without breaking the
                // loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.addHeroStatusListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnAddHeroStatus(e, component.HeroInstanceId, component.BuffInfo);
                }
            }
        }
    }
}
