using System;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// Runs a step's effects through the dealer of each type. A dealer that waits for something
    /// leaves recAction to stop waiting; it runs before the next effects and once the thing came.
    /// END_ADVENTURE holds the effects after it until the tutorial battle has ended.
    /// </summary>
    public class WCGTutorialEffectDealMgr : Singleton<WCGTutorialEffectDealMgr>
    {
        private Dictionary<SLGTutorialEffectType, WCGTutorialEffectDealer> _m_dDealer = new Dictionary<SLGTutorialEffectType, WCGTutorialEffectDealer>();

        /// <summary>Stops what the last waiting effect listens to.</summary>
        public Action recAction;

        public WCGTutorialEffectDealMgr()
        {
            _reg(new ShowEffect());
            _reg(new ReceiveProtocol());
        }

        private void _reg(WCGTutorialEffectDealer _dealer)
        {
            _m_dDealer[_dealer.effectType] = _dealer;
        }

        public void dealTutorialEffect(List<WCGTutorialEffectSerializeInfo> _list, long _timeline)
        {
            if (null == _list || _list.Count == 0)
            {
                return;
            }
            _clearRec();
            for (int i = 0; i < _list.Count; i++)
            {
                WCGTutorialEffectSerializeInfo info = _list[i];
                if (info.effectType == SLGTutorialEffectType.END_ADVENTURE)
                {
                    List<WCGTutorialEffectSerializeInfo> rest = _list.GetRange(i + 1, _list.Count - i - 1);
                    MsgCallBack onEnd = null;
                    onEnd = delegate(object _obj)
                    {
                        // The battle sends it from its own systems: the effects go on in the next frame.
                        SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_END_ADVENTURE, onEnd);
                        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => dealTutorialEffect(rest, _timeline)));
                    };
                    SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_END_ADVENTURE, onEnd);
                    return;
                }
                WCGTutorialEffectDealer dealer;
                if (_m_dDealer.TryGetValue(info.effectType, out dealer))
                {
                    dealer.DealTutorialEffect(info.effectInfo, _timeline);
                    continue;
                }
                _dealCommon(info.effectInfo);
            }
        }

        /// <summary>What a waiting effect waited for came: stop waiting, the step goes on.</summary>
        public void ReceiveMsg(object _obj)
        {
            _clearRec();
            SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
        }

        private void _clearRec()
        {
            if (null != recAction)
            {
                Action call = recAction;
                recAction = null;
                call();
            }
        }

        /// <summary>Whether the game is at one of a tutorial's nodes (the first may match on its view alone).</summary>
        private static bool _isAt(List<WCGTutorialNodeID> _nodes)
        {
            WCGTutorialNodeID cur = new WCGTutorialNodeID(_NORRADORBasicGameStage.curWCGGameStageType, _AWCGBasicUIScene.curWCGUISceneType, _AWCGBasicUIScene.curWCGUIViewType);
            for (int i = 0; i < _nodes.Count; i++)
            {
                if (_nodes[i] == cur || (i == 0 && _nodes[i].eStageType == SLGStageType.NONE && _nodes[i].eViewType == cur.eViewType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The effects that need no dealer of their own ("done" with no ids: the current tutorial, when the game is at its place).</summary>
        private void _dealCommon(_AWCGTutorialEffectInfo _info)
        {
            switch (_info.effectType)
            {
                case SLGTutorialEffectType.TUTORIAL_DONE:
                    List<long> ids = new List<long>();
                    foreach (string param in _info.ParamList)
                    {
                        long id;
                        if (long.TryParse(param, out id))
                        {
                            ids.Add(id);
                        }
                    }
                    WCGOutCombatTutorialRef cur = Singleton<WCGOutCombatTutorialMgr>.instance.curTutorial;
                    if (ids.Count == 0 && null != cur && _isAt(cur.end_node_id))
                    {
                        ids.Add(cur.id);
                    }
                    if (ids.Count == 0)
                    {
                        break;
                    }
                    SlgMsgListLong msg = new SlgMsgListLong();
                    msg.value = ids;
                    SlgMsgSend.SendMsg(SlgMsgType.SET_TUTORIAL_DONE, msg);
                    break;
                case SLGTutorialEffectType.TUTORIAL_NEXT:
                    SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                    break;
                case SLGTutorialEffectType.SWITCH_STAGE_SCENE:
                    if (_info.ParamList.Count > 0)
                    {
                        WCGTutorialNodeID node = WCGTutorialNodeID.readNode(string.Join(":", _info.ParamList));
                        TutorialMgr.switchStage(node.eStageType, node.eViewType);
                    }
                    break;
                case SLGTutorialEffectType.HIDE_WINDOW:
                    foreach (string name in _info.ParamList)
                    {
                        IUIController wnd = SlgUIType.GetWnd(name);
                        if (null != wnd && wnd.isOpened)
                        {
                            SlgUIMgr.instance.PopWindow(name, null);
                        }
                    }
                    break;
                default:
                    UnityEngine.Debug.LogWarning("教程效果未处理: " + _info.effectType);
                    break;
            }
        }
    }
}
