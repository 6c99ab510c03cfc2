using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_035 NoticeDailyResetRes: the daily values were reset: listeners are told.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_035_NoticeDailyResetRes : WCGSubDealer<GC2GS_100_035_NoticeDailyResetRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_035_NoticeDailyResetRes _msg)
        {
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_DAILY_REFRESH_RESET, null);
        }
    }
}
