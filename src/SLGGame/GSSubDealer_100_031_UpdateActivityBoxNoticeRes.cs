/*
 * Each UpdateActivityBoxNoticeRes goes whole and unchanged to the shared TaskNewMgr, which
 * refreshes the box; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_031 UpdateActivityBoxNoticeRes: an activity box changed: TaskNewMgr refreshes it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_031_UpdateActivityBoxNoticeRes : WCGSubDealer<GC2GS_100_031_UpdateActivityBoxNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_031_UpdateActivityBoxNoticeRes _msg)
        {
            // This goes to TaskNewMgr, not to ActivityMgr, which handles the 028 activity
            // messages.
            Singleton<TaskNewMgr>.instance.Recv_100_031_UpdateActivityBoxNoticeRes(_msg);
        }
    }
}
