/*
 * Delivers each Record component added to a meta entity to every IRecordListener held on meta
 * listener entities, passing the command entity, component index and component it carries. Both
 * the entity list and the listener list are refilled into reused buffers on each pass.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RecordEventSystem : ReactiveSystem<MetaEntity>
{
    readonly IGroup<MetaEntity> _listeners;
    readonly List<MetaEntity> _entityBuffer;
    readonly List<IRecordListener> _listenerBuffer;

    public RecordEventSystem(Contexts contexts) : base(contexts.meta)
    {
        _listeners = contexts.meta.GetGroup(MetaMatcher.RecordListener);
        _entityBuffer = new List<MetaEntity>();
        _listenerBuffer = new List<IRecordListener>();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
    {
        return context.CreateCollector(MetaMatcher.Record.Added());
    }

    protected override bool Filter(MetaEntity entity)
    {
        // Entities that no longer have Record when Execute runs are skipped.
        return entity.hasRecord;
    }

    protected override void Execute(List<MetaEntity> entities)
    {
        foreach (var e in entities)
        {
            // Fetched once, so all listeners see the same component.
            var component = e.record;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.recordListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnRecord(e, component.CommandEntity, component.CommandComponentIndex, component.CommandComponent);
                }
            }
        }
    }
}
