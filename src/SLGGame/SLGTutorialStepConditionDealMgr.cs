/*
 * Decides whether a tutorial step may run by checking its parsed conditions in order and stopping
 * at the first that fails. Each check builds the current node from the current stage, UI scene and
 * view types. A named window must be registered and open, or the current node must or must not
 * match the node read from the parameters.
 */
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// Whether a tutorial step is to be shown: all its conditions hold (a step that fails one is
    /// skipped).
    /// </summary>
    public class SLGTutorialStepConditionDealMgr : Singleton<SLGTutorialStepConditionDealMgr>
    {
        public bool dealTutorialEffect(List<SLGTutorialStepConditionSerializeInfo> _list)
        {
            if (null == _list)
            {
                // A null list means no conditions, so the step runs. An empty list also ends as
                // true.
                return true;
            }
            foreach (SLGTutorialStepConditionSerializeInfo info in _list)
            {
                if (!_isEnable(info))
                {
                    return false;
                }
            }
            return true;
        }

        private bool _isEnable(SLGTutorialStepConditionSerializeInfo _info)
        {
            // The parameters are joined back with ':', so ["2","1"] becomes "2:1". With no
            // parameters this is the empty string.
            string param = _info.ParamList.Count > 0 ? string.Join(":", _info.ParamList) : string.Empty;
            WCGTutorialNodeID cur = new WCGTutorialNodeID(_NORRADORBasicGameStage.curWCGGameStageType, _AWCGBasicUIScene.curWCGUISceneType, _AWCGBasicUIScene.curWCGUIViewType);
            switch (_info.conditionType)
            {
                case SLGTutorialStepConditionType.SHOW_WINDOW:
                    IUIController wnd = SlgUIType.GetWnd(param);
                    return null != wnd && wnd.isOpened;
                case SLGTutorialStepConditionType.IN_STAGE_SCENE:
                    return _atNode(WCGTutorialNodeID.readNode(param), cur);
                case SLGTutorialStepConditionType.OUT_STAGE_SCENE:
                    return !_atNode(WCGTutorialNodeID.readNode(param), cur);
                default:
                    // Condition types not handled here never block the step.
                    return true;
            }
        }

        private static bool _atNode(WCGTutorialNodeID _node, WCGTutorialNodeID _cur)
        {
            // A node with stage NONE matches on view type alone, whatever the current stage. Any
            // other node must equal the current node.
            return _node.eStageType == SLGStageType.NONE ? _node.eViewType == _cur.eViewType : _node == _cur;
        }
    }
}
