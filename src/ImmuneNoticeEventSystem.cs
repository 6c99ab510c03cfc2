/*
 * Each ImmuneNotice component added to a logic entity is sent to every IImmuneNoticeListener on
 * entities in the ImmuneNoticeListener group. Entitas gathers the entities on the add, and Execute
 * hands each listener the immune hero's id.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ImmuneNoticeEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    /// <summary>
    /// These are reused buffers, so repeated Execute calls allocate no new lists.
    /// </summary>
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IImmuneNoticeListener> _listenerBuffer;

    public ImmuneNoticeEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ImmuneNoticeListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IImmuneNoticeListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.ImmuneNotice.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // This drops collected entities whose ImmuneNotice was removed before Execute ran.
        return entity.hasImmuneNotice;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.immuneNotice;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // The copy lets a listener edit its own list during the callback without breaking
                // this loop.
                _listenerBuffer.AddRange(listenerEntity.immuneNoticeListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnImmuneNotice(e, component.ImmunityHeroID);
                }
            }
        }
    }
}
