/*
 * Each Information component added to a logic entity is forwarded to every IInformationListener
 * held by entities in the InformationListener group. Entitas collects entities when the component
 * is added, and Execute passes its instance id and three hp values.
 */
using System.Collections.Generic;
using Entitas;

public sealed class InformationEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    /// <summary>
    /// Both lists are kept and reused, so Execute allocates none per call.
    /// </summary>
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IInformationListener> _listenerBuffer;

    public InformationEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.InformationListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IInformationListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.Information.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // This skips entities that lost Information between collection and Execute.
        return entity.hasInformation;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.information;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // value must not be null, because AddRange throws on null. The copy lets listeners
                // change the list mid-callback.
                _listenerBuffer.AddRange(listenerEntity.informationListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnInformation(e, component.InstanceId, component.RemainingHP, component.WoundedHP, component.BekilledHP);
                }
            }
        }
    }
}
