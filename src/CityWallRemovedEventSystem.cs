/*
 * Tells every ICityWallRemovedListener when a logic entity loses CityWall. The trigger fires on
 * removal, so only the entity is passed, because the component's data is already gone.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CityWallRemovedEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<ICityWallRemovedListener> _listenerBuffer;

    public CityWallRemovedEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.CityWallRemovedListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<ICityWallRemovedListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.CityWall.Removed());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // The negated check skips an entity whose CityWall was added again before the system ran,
        // so a remove followed by a re-add in one batch produces no call.
        return !entity.hasCityWall;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Copying lets callbacks edit the stored list safely.
                _listenerBuffer.AddRange(listenerEntity.cityWallRemovedListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnCityWallRemoved(e);
                }
            }
        }
    }
}
