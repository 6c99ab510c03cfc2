using GC2GS.p007_OtherOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 007_002 the server's check of a typed name: the name input hears it as UPDATE_NAME_CHECK.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_007_002_CheckNameRes : WCGSubDealer<GC2GS_007_002_CheckNameRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_007_002_CheckNameRes _msg)
        {
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck(_msg.getNameType(), (CheckNameResEnum)_msg.getCheckRes()));
        }
    }
}
