using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_045 LimitRankInfoNoticeRes: the player's place in a limited-time ranking: listeners of RANK_SYSTEM get the message.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_045_LimitRankInfoNoticeRes : WCGSubDealer<GC2GS_100_045_LimitRankInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_045_LimitRankInfoNoticeRes _msg)
        {
            SlgMsgSend.SendMsg(SlgMsgType.RANK_SYSTEM, _msg);
        }
    }
}
