/*
 * Calls OnWound on every listener held by the WoundListener group's entities, once for each logic
 * entity that just had a Wound component added. The wounded entity and the wound's fields are
 * passed along. Both lists are reused between runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class WoundEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IWoundListener> _listenerBuffer;

    public WoundEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.WoundListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IWoundListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.Wound.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // An entity collected when Wound was added may have lost it before Execute runs, and such
        // an entity is skipped.
        return entity.hasWound;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.wound;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // The listeners are copied first, so a listener can add or remove listeners on
                // this component inside OnWound without breaking the loop.
                _listenerBuffer.AddRange(listenerEntity.woundListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnWound(e, component.DamageValue, component.SkillID, component.EffectData, component.AttackInstanceId, component.InjuredInstanceId, component.AttackInRefID, component.HurtTipType);
                }
            }
        }
    }
}
