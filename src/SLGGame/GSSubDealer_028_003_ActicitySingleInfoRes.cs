/*
 * Each ActicitySingleInfoRes goes whole and unchanged to the shared ActivityMgr, which reads the
 * score; this method checks nothing.
 */
using GC2GS.p028_ActivityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 028_003 the single activity's score: ActivityMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_028_003_ActicitySingleInfoRes : WCGSubDealer<GC2GS_028_003_ActicitySingleInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_028_003_ActicitySingleInfoRes _msg)
        {
            // Any result or error handling for this message happens inside ActivityMgr.
            Singleton<ActivityMgr>.instance.Recv_028_003_ActicitySingleInfoRes(_msg);
        }
    }
}
