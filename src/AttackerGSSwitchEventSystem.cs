/*
 * Tells every registered IAttackerGSSwitchListener when a logic entity gains AttackerGSSwitch,
 * passing the open flag and the open time. The collector keeps each entity once per run, and
 * Execute reads the component as it is at that moment. If the component changed twice before the
 * system ran, listeners see only the last values.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AttackerGSSwitchEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IAttackerGSSwitchListener> _listenerBuffer;

    public AttackerGSSwitchEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.AttackerGSSwitchListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IAttackerGSSwitchListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.AttackerGSSwitch.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        return entity.hasAttackerGSSwitch;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.attackerGSSwitch;
            // Listeners are global, not tied to e. Two switched entities and one listener entity
            // holding three listeners make six calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Copying first lets a callback add or remove listeners without breaking the inner
                // loop.
                _listenerBuffer.AddRange(listenerEntity.attackerGSSwitchListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnAttackerGSSwitch(e, component.IsAttackerGSOpen, component.AttackerOpenTime);
                }
            }
        }
    }
}
