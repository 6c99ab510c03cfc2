/*
 * Each Heal component added to a logic entity is sent to every IHealListener on every entity in
 * the HealListener group. Entitas collects entities when Heal is added, and Execute then calls
 * each listener with that component's fields.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HealEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    /// <summary>
    /// These buffers are reused on every Execute, so notifying allocates no new lists.
    /// </summary>
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IHealListener> _listenerBuffer;

    public HealEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.HealListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IHealListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.Heal.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // A collected entity may lose Heal before Execute runs, and such an entity is skipped
        // here.
        return entity.hasHeal;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.heal;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // Copying the list first lets a listener change its own list during OnHeal without
                // breaking this loop's enumerator.
                _listenerBuffer.AddRange(listenerEntity.healListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnHeal(e, component.HealValue, component.SkillID, component.AttackInstanceId, component.InjuredInstanceId, component.HurtTipType, component.IsCastSkill);
                }
            }
        }
    }
}
