/*
 * Each DailyRecordNoticeRes goes whole and unchanged to the shared CharacterMgr, which stores the
 * daily record; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_024 DailyRecordNoticeRes: CharacterMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_024_DailyRecordNoticeRes : WCGSubDealer<GC2GS_100_024_DailyRecordNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_024_DailyRecordNoticeRes _msg)
        {
            // The 100_035 daily reset is sent as an SlgMsg instead and does not come here.
            Singleton<CharacterMgr>.instance.Recv_100_024_DailyRecordNoticeRes(_msg);
        }
    }
}
