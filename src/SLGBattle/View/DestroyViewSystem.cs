/*
 * Removes bullet views once their logic entities get DestroyComplete. The collector gathers those
 * entities and Filter lets all through. Execute passes the instance id of each one still carrying
 * BulletInstance to the game view service, skipping actors and other entities in the batch.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle.View
{ 
    public class DestroyViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly ViewContext _viewContext;
        private readonly MetaContext _metaContext;

        public DestroyViewSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _viewContext = _contexts.view;
            _metaContext = _contexts.meta;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (var i = 0; i < _entities.Count; i++)
            {
                var _entity = _entities[i];
                if (_entity.hasBulletInstance)
                {
                    var instanceId = _entity.bulletInstance.InstanceId;
                    DestroyBulletView(instanceId);
                }
            }
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.DestroyComplete);
        }

        /// <summary>
        /// Views are addressed by the bullet's InstanceId, not by the entity.
        /// </summary>
        private void DestroyBulletView(int _bulletInstanceId)
        {
            _metaContext.service.I.gameViewService.DestroyBulletView(_bulletInstanceId);
        }
    }
}
