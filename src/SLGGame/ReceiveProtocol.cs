/*
 * Waits for a network message whose main and sub ids match the ones configured for the tutorial
 * step, and advances the step when one arrives. DealTutorialEffect stores the ids, subscribes
 * RecProtocol to RECEIVE_PROTOCOL messages and puts the matching unsubscribe call in the effect
 * manager's recAction.
 */
using UnityEngine;

namespace SLGGame
{
    public class ReceiveProtocol : WCGTutorialEffectDealer
    {

        private byte mainId;
        private byte subId;

        public override SLGTutorialEffectType effectType { get { return SLGTutorialEffectType.RECEIVE_PROTOCOL; } }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            var refData = _effectInfo as WCGTutorialEffectRecProtocol;
            mainId = refData.MainId;
            subId = refData.SubId;
            SlgMsgSend.RegisterMsg(SlgMsgType.RECEIVE_PROTOCOL, RecProtocol);
            WCGTutorialEffectDealMgr.instance.recAction = () =>
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.RECEIVE_PROTOCOL, RecProtocol);
            };
        }

        void RecProtocol(object _obj)
        {
            SlgMsgProtocol _msg = (SlgMsgProtocol)_obj;
            // Both ids must match, so messages for any other protocol are ignored and the handler
            // stays subscribed.
            if (_msg.mainId == mainId && _msg.subId == subId)
            {
                //这是网络收消息
                SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP,
                    new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.PROTOCOL));
            }
        }
    }
}
