/*
 * Relays each addition of the logic context's ShieldChg component to every IShieldChgListener
 * registered anywhere in the context, not only on the changed entity. The collector gathers
 * entities that gained the component, and Filter drops any that lost it before the run. Execute
 * then calls each listener on each entity with ShieldChgListener, passing the changed entity, its
 * hero id and its shield flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShieldChgEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IShieldChgListener> _listenerBuffer;

    public ShieldChgEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ShieldChgListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IShieldChgListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.ShieldChg.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasShieldChg;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.shieldChg;
            // GetEntities refills the reused buffer for each changed entity, so the group is read
            // without allocating a new array.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // The list is copied first so that a listener can add or remove listeners during
                // its callback without breaking the loop below.
                _listenerBuffer.AddRange(listenerEntity.shieldChgListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnShieldChg(e, component.HeroInstanceId, component.HasShield);
                }
            }
        }
    }
}
