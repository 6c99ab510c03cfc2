/*
 * Each ActicityInfernalInfoRes goes whole and unchanged to the shared ActivityMgr, which reads the
 * score; this method checks nothing.
 */
using GC2GS.p028_ActivityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 028_002 the infernal activity's score: ActivityMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_028_002_ActicityInfernalInfoRes : WCGSubDealer<GC2GS_028_002_ActicityInfernalInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_028_002_ActicityInfernalInfoRes _msg)
        {
            // The dealer argument is not used; only the message reaches ActivityMgr.
            Singleton<ActivityMgr>.instance.Recv_028_002_ActicityInfernalInfoRes(_msg);
        }
    }
}
