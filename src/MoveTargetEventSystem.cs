/*
 * Broadcasts each newly added MoveTarget to every entity holding a MoveTargetListener, not just
 * the moving entity. For example, two entities gaining MoveTarget and three listener entities give
 * six listener-list passes.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MoveTargetEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IMoveTargetListener> _listenerBuffer;

    public MoveTargetEventSystem(Contexts contexts) : base(contexts.logic)
    {
        // Covers every listener entity in the logic context, independent of which entity moved.
        _listeners = contexts.logic.GetGroup(LogicMatcher.MoveTargetListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IMoveTargetListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.MoveTarget.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // Only requires that MoveTarget is still present when the system executes.
        return entity.hasMoveTarget;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            // The component is read once per moving entity, and its BeginID, TargetID and KeepDis
            // are passed to every listener.
            var component = e.moveTarget;
            // GetEntities fills the reused buffer, so listeners that change the group during
            // callbacks do not alter this pass.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.moveTargetListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnMoveTarget(e, component.BeginID, component.TargetID, component.KeepDis);
                }
            }
        }
    }
}
