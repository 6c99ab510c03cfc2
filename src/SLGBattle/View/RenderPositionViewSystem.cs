/*
 * Each frame, walks every logic entity that has a Position and asks the game view service, reached
 * through the meta context's service component, to move the matching actor or bullet view to it.
 * Entities marked destroy-complete or carrying NeedDestroy are skipped, and entities with neither
 * an actor nor a bullet instance are left alone; Initialize, TearDown and Cleanup do nothing.
 */
using SLGBattle.View;
using Entitas;
using UnityEngine;

namespace SLGBattle.View
{
    public class RenderPositionViewSystem :  IInitializeSystem,ITearDownSystem, IExecuteSystem,ICleanupSystem
    {
        readonly ViewContext _viewContext;
        readonly LogicContext _logicContext;
        readonly MetaContext _metaContext;
        IGroup<LogicEntity> _positionGroup;

        public RenderPositionViewSystem(Contexts _contexts)
        {
            _viewContext = _contexts.view;
            _logicContext = _contexts.logic;
            _metaContext = _contexts.meta;
            _positionGroup = _logicContext.GetGroup(LogicMatcher.Position);
        }

        public void Initialize()
        {
        }
        public void TearDown()
        {
        }

        public void Cleanup()
        {
           
        }

        public void Execute()
        { 
            foreach(var entity in _positionGroup)
            {
                if(entity.isDestroyComplete||entity.hasNeedDestroy)
                 {
                     continue;
                 }
                
                // An entity with both an actor and a bullet instance is updated only as an actor,
                // since the bullet branch is an else.
                if(entity.hasActorInstance)
                {
                    _metaContext.service.I.gameViewService.UpdateActorViewPosition(entity);
                }
                else if (entity.hasBulletInstance)
                {
                    _metaContext.service.I.gameViewService.UpdateBulletViewPosition(entity);
                }
            }
            
            
        }
    }
}
