/*
 * Forwards each DefenderGSSwitch addition to every IDefenderGSSwitchListener with the open flag
 * and the open time. The collector keeps an entity once per run, so listeners see the component's
 * values at execution time, not each change made in between.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DefenderGSSwitchEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IDefenderGSSwitchListener> _listenerBuffer;

    public DefenderGSSwitchEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.DefenderGSSwitchListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IDefenderGSSwitchListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.DefenderGSSwitch.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasDefenderGSSwitch;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.defenderGSSwitch;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // A copied snapshot keeps the inner loop valid if a callback registers or
                // unregisters listeners.
                _listenerBuffer.AddRange(listenerEntity.defenderGSSwitchListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    // Each listener entity is visited for each switched entity, so N entities and
                    // M listeners give N×M calls.
                    listener.OnDefenderGSSwitch(e, component.IsDefenderGSOpen, component.DefenderOpenTime);
                }
            }
        }
    }
}
