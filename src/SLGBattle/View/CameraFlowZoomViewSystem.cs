/*
 * Reactive system over logic entities that collects those matching PrepareState and lets every one
 * through Filter; Execute receives the collected list and performs no work on it.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace SLGBattle.View
{ 
    public class CameraFlowZoomViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly LogicContext _m_logic;

        public CameraFlowZoomViewSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_logic = _contexts.logic;
        }
        protected override void Execute(List<LogicEntity> _entities)
        {
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            // With a bare matcher, Entitas' collector defaults to triggering when PrepareState is
            // added.
            return _context.CreateCollector(LogicMatcher.PrepareState);
        }
        protected override bool Filter(LogicEntity _entity)
        {
            return true;
        }
    }
}
