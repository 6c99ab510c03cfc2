/*
 * Destroys entities in two steps. Execute counts down the NeedDestroy delay by the frame delta
 * and, once it reaches zero or below, replaces NeedDestroy with the DestroyComplete flag; Cleanup
 * then destroys flagged entities that are still enabled. An entity added with zero delay, as the
 * bullet system does, is destroyed in the same frame's cleanup.
 */
using Entitas;


namespace SLGBattle
{
    using System.Collections.Generic;

    public class DestroySystem : IExecuteSystem, ICleanupSystem
    {
        private LogicContext _logicContext;
        private IGroup<LogicEntity> _destroyEntities;
        private IGroup<LogicEntity> _destroyTimeEntitis;

        List<LogicEntity> _m_TempList = new List<LogicEntity>();

        public DestroySystem(Contexts _contexts)
        {
            _logicContext = _contexts.logic;
            _destroyEntities = _logicContext.GetGroup(LogicMatcher.NeedDestroy);
            _destroyTimeEntitis = _logicContext.GetGroup(LogicMatcher.DestroyComplete);
        }

        public void Cleanup()
        {

            // Copies the group into the reusable buffer so that entities can change groups during
            // the loop.
            _m_TempList = _destroyTimeEntitis.GetEntities(_m_TempList);

            foreach (var _de in _m_TempList)
            {
                if (_de.isEnabled)
                {
                    _de.Destroy();
                }
            }
            _m_TempList.Clear();
        }

        public void Execute()
        {
            _m_TempList = _destroyEntities.GetEntities(_m_TempList);

            foreach (var _de in _m_TempList)
            {
                _de.needDestroy.DelayTime -= _logicContext.time.DeltaTime;
                if (_de.needDestroy.DelayTime > 0)
                {
                    continue;
                }
       
                // Removing NeedDestroy drops the entity from the group being walked, which is why
                // the loop runs over the buffer copy.
                _de.RemoveNeedDestroy();
                _de.isDestroyComplete = true;
            }
            _m_TempList.Clear();
        }

    }

}
