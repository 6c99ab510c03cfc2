/*
 * Reports the second half of battle loading. Once the level view signals IsDone, each frame sets
 * loading progress to 0.5 plus half the share of actor views already created, and marks it loaded
 * once it reaches 1.
 */
using Entitas;

namespace SLGBattle.View
{
    public class LoadActorsViewSystem : IExecuteSystem
    {
        private ViewContext _view;
        private LogicContext _logic;
        private MetaContext _metaContext;

        public LoadActorsViewSystem(Contexts contexts)
        {
            _view = contexts.view;
            _logic = contexts.logic;
            _metaContext = contexts.meta;
        }

        public bool LoadLevelViewComplete()
        {
            // False while the level progress entity does not exist or the scene is still loading,
            // which keeps actor progress from being written early.
            bool flag = _view.hasLoadLevelProgressView && _view.loadLevelProgressView.IsDone;
            return flag;
        }

        private void UpdateLoadActorProgress()
        {
            if (!LoadLevelViewComplete())
            {
                return;
            }

            //逻辑中已经创建出的Actor数量
            int logicActorCount = _metaContext.service.I.gameViewService.ActorCount;
            //总共需要创建的Actor数量
            int entityActorCount = _logic.battle.ActorCreateInfoList.Count;
            float progress = 0.5f;
            if (entityActorCount == 0)
            {
                progress = 1;
            }
            else if (entityActorCount == logicActorCount)
            {
                progress = 1;
            }
            else
            {
                // Example: 3 of 12 actors created gives 0.5 + 3/12 × 0.5 = 0.625.
                progress = 0.5f + (float)logicActorCount / entityActorCount * 0.5f;
            }

            var loaded = FloatUtil.GreaterThanOrEqual(progress, 1f) ? true : false;
            _view.ReplaceLoadingProgressView(progress, loaded);
        }

        public void Execute()
        {
            UpdateLoadActorProgress();
        }
    }
}
