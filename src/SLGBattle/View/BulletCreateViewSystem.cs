/*
 * Turns each newly added BulletInstance on a logic entity into a bullet view. The collector
 * gathers entities whose BulletInstance was added, Filter drops any that lost it again before the
 * system ran, and Execute hands each component to the game view service.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle.View
{
    public class BulletCreateViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly ViewContext _viewContext;
        private readonly LogicContext _m_logic;
        private readonly MetaContext _m_MetaContext;

        public BulletCreateViewSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _viewContext = _contexts.view;
            _m_logic = _contexts.logic;
            _m_MetaContext = _contexts.meta;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.BulletInstance.Added());
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return _entity.hasBulletInstance;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (var i = 0; i < _entities.Count; i++)
            {
                var _entity = _entities[i];
                var bulletInstance = _entity.bulletInstance;
                // The view service receives the component itself, not the entity.
                _m_MetaContext.service.I.gameViewService.CreateBulletView(bulletInstance);
            }
        }
    }
}
