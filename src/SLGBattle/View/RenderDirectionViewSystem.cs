/*
 * Pushes direction changes to the view: entities whose Direction component is added are collected,
 * and Execute asks the game view service to turn the matching actor or bullet view.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using UnityEngine;

namespace SLGBattle.View
{
    public class RenderDirectionViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly LogicContext _logicContext;
        private readonly ViewContext _viewContext;
        private readonly MetaContext _metaContext;

        public RenderDirectionViewSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _viewContext = _contexts.view;
            _logicContext = _contexts.logic;
            _metaContext = _contexts.meta;

        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            // When the battle has no view the whole batch is dropped; the reactive system has
            // already cleared its collector, so these changes are not replayed later.
            if (!_logicContext.battle.HasView)
            {
                return;
            }

            for (var i = 0; i < _entities.Count; i++)
            {
                var _entity = _entities[i];
                // Entities already destroyed or queued for destruction are skipped, so no update
                // goes to a view being removed.
                if (_entity.isDestroyComplete || _entity.hasNeedDestroy)
                {
                    continue;
                }
                
                if (_entity.hasActorInstance)
                {
                    _metaContext.service.I.gameViewService.UpdateActorViewDirection(_entity);
                }
                else if (_entity.hasBulletInstance)
                {
                    _metaContext.service.I.gameViewService.UpdateBulletViewDirection(_entity);
                }
            }
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.Direction);
        }
    }
}
