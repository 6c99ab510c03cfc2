/*
 * Evaluates parsed tutorial conditions against the live game. The group overload treats groupList
 * as alternatives, each of which must hold in full, and asks the single-condition overload about
 * each entry. That overload switches on conditionType, casts to the matching class and compares
 * its value with state from the character, city, tutorial, stage, level and task managers.
 */
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// Decides whether a tutorial's conditions hold now: any group whose conditions all hold.
    /// </summary>
    public class WCGTutorialConditionDeal : Singleton<WCGTutorialConditionDeal>
    {
        public bool IsEnable(WCGTutorialConditionGroupObj _groupObj)
        {
            // Having no groups means no restriction, so the tutorial may run.
            if (null == _groupObj || _groupObj.groupList.Count == 0)
            {
                return true;
            }
            foreach (List<_AWCGBasicTutorialCondition> group in _groupObj.groupList)
            {
                bool all = true;
                foreach (_AWCGBasicTutorialCondition condition in group)
                {
                    // The first condition that fails ends this group, and the next group is then
                    // tried.
                    if (!IsEnable(condition))
                    {
                        all = false;
                        break;
                    }
                }
                if (all)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsEnable(_AWCGBasicTutorialCondition _condition)
        {
            if (null == _condition)
            {
                // A null entry never holds, so the whole group it sits in fails.
                return false;
            }
            switch (_condition.conditionType)
            {
                case SLGTutorialConditionType.PLAYER_LEVEL:
                    return ((WCGTutorialConditionPlayerLevel)_condition).Range.inRange(Singleton<CharacterMgr>.instance.PlayerLevel);
                case SLGTutorialConditionType.CASTLE_LEVEL:
                    return ((SLGTutorialConditionCastleLevel)_condition).RangeLevel.inRange(CityBuildMgr.instance.CastleLevel);
                case SLGTutorialConditionType.DONE_TUTORIAL_ID:
                    WCGTutorialConditionDoneTutorialID done = (WCGTutorialConditionDoneTutorialID)_condition;
                    // Done is compared with the tutorial's recorded state, so "id:0" holds only
                    // while that tutorial is still not done.
                    return Singleton<TutorialMgr>.instance.GetTutorialInfo(done.TutorialId) == done.Done;
                case SLGTutorialConditionType.STAGE_SCENE:
                    WCGTutorialNodeID node = ((WCGTutorialConditionStageScene)_condition).Node;
                    WCGTutorialNodeID cur = new WCGTutorialNodeID(_NORRADORBasicGameStage.curWCGGameStageType, _AWCGBasicUIScene.curWCGUISceneType, _AWCGBasicUIScene.curWCGUIViewType);
                    // If the node's stage is NONE, only the view must match. Otherwise the node is
                    // compared with the current one as a whole.
                    return node.eStageType == SLGStageType.NONE ? node.eViewType == cur.eViewType : node == cur;
                case SLGTutorialConditionType.GET_CHAPTER:
                    int levelId = ((WCGTutorialConditionGetChapter)_condition).LevelId;
                    // Checks whether the level with this id is open, for example 403 for "4-3".
                    return Singleton<LevelMgr>.instance.IsOpenLevel(RefData.LevelDocTable.LevelDocsByKey(levelId), false);
                case SLGTutorialConditionType.ENTER_TASK:
                    return Singleton<TaskNewMgr>.instance.enterTaskId == ((SLGTutorialConditionEnterTask)_condition).TaskId;
                case SLGTutorialConditionType.COMMON:
                    WCGTutorialConditionCommon common = (WCGTutorialConditionCommon)_condition;
                    return common.Satisfy == _commonState(common.CommonType);
                default:
                    // Types with no case here, such as the -1 given to unparsed names, read as not
                    // holding.
                    return false;
            }
        }

        /// <summary>The game states the client can tell; the others read as not reached.</summary>
        private bool _commonState(SLGTutorialConditionCommonType _type)
        {
            // FIRST_KILLMONSTER_WINDORC counts as reached once the list of hit monster ids has any
            // entry.
            switch (_type)
            {
                case SLGTutorialConditionCommonType.FIRST_KILLMONSTER_WINDORC:
                    return Singleton<CharacterMgr>.instance.HitMonsterIdList.Count > 0;
                default:
                    return false;
            }
        }
    }
}
