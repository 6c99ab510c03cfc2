/*
 * Notifies every IBuffManageListener when a logic entity gains BuffManage, passing HeroInstanceId
 * and BuffDic. BuffManage is also a primary entity index keyed by HeroInstanceId, so at most one
 * entity per hero carries it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BuffManageEventSystem : ReactiveSystem<LogicEntity>
{
    readonly IGroup<LogicEntity> _listeners;
    readonly List<LogicEntity> _entityBuffer;
    readonly List<IBuffManageListener> _listenerBuffer;

    public BuffManageEventSystem(Contexts contexts) : base(contexts.logic)
    {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BuffManageListener);
        _entityBuffer = new List<LogicEntity>();
        _listenerBuffer = new List<IBuffManageListener>();
    }

    protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
    {
        return context.CreateCollector(LogicMatcher.BuffManage.Added());
    }

    protected override bool Filter(LogicEntity entity)
    {
        // Skips entities that lost BuffManage between collection and execution.
        return entity.hasBuffManage;
    }

    protected override void Execute(List<LogicEntity> entities)
    {
        foreach (var e in entities)
        {
            var component = e.buffManage;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                // A snapshot guards the loop against listeners changing this list.
                _listenerBuffer.AddRange(listenerEntity.buffManageListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnBuffManage(e, component.HeroInstanceId, component.BuffDic);
                }
            }
        }
    }
}
