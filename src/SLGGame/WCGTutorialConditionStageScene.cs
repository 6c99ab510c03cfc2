/*
 * Holds a stage, scene and view node read from text. WCGTutorialNodeID.readNode does the parsing,
 * and the evaluator matches the node against the current stage, scene and view.
 */
namespace SLGGame
{
    /// <summary>Holds while the game is at a node ("main_city" or "STAGE:SCENE:VIEW").</summary>
    public class WCGTutorialConditionStageScene : _AWCGBasicTutorialCondition
    {
        private WCGTutorialNodeID _m_nNode;

        public WCGTutorialNodeID Node
        {
            get { return _m_nNode; }
        }

        public override SLGTutorialConditionType conditionType
        {
            get { return SLGTutorialConditionType.STAGE_SCENE; }
        }

        public static WCGTutorialConditionStageScene readCond(string _str)
        {
            WCGTutorialConditionStageScene condition = new WCGTutorialConditionStageScene();
            // There is no try block here, so any exception from readNode passes up to the caller.
            condition._m_nNode = WCGTutorialNodeID.readNode(_str);
            return condition;
        }
    }
}
