/*
 * Each ActicitySummaryInfoDelRes goes whole and unchanged to the shared ActivityMgr, which removes
 * the activity; this method checks nothing.
 */
using GC2GS.p028_ActivityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 028_005 an activity ended: ActivityMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_028_005_ActicitySummaryInfoDelRes : WCGSubDealer<GC2GS_028_005_ActicitySummaryInfoDelRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_028_005_ActicitySummaryInfoDelRes _msg)
        {
            // The counterpart of the 028_004 add, which uses its own handler.
            Singleton<ActivityMgr>.instance.Recv_028_005_ActicitySummaryInfoDelRes(_msg);
        }
    }
}
