/*
 * Each ActicitySummaryInfoAddRes goes whole and unchanged to the shared ActivityMgr, which adds
 * the activity; this method checks nothing.
 */
using GC2GS.p028_ActivityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 028_004 an activity was added: ActivityMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_028_004_ActicitySummaryInfoAddRes : WCGSubDealer<GC2GS_028_004_ActicitySummaryInfoAddRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_028_004_ActicitySummaryInfoAddRes _msg)
        {
            // The add and the 028_005 delete use separate ActivityMgr handlers.
            Singleton<ActivityMgr>.instance.Recv_028_004_ActicitySummaryInfoAddRes(_msg);
        }
    }
}
