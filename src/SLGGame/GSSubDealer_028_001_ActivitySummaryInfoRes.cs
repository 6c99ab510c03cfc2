/*
 * Each ActivitySummaryInfoRes goes whole and unchanged to the shared ActivityMgr, which does all
 * the work; nothing is checked here.
 */
using GC2GS.p028_ActivityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 028_001 the activity list: ActivityMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_028_001_ActivitySummaryInfoRes : WCGSubDealer<GC2GS_028_001_ActivitySummaryInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_028_001_ActivitySummaryInfoRes _msg)
        {
            // ActivityMgr also takes the 028_002 to 028_007 messages, one handler each.
            Singleton<ActivityMgr>.instance.Recv_028_001_ActivitySummaryInfoRes(_msg);
        }
    }
}
