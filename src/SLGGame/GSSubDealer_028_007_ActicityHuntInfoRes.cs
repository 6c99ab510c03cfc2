using GC2GS.p028_ActivityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 028_007 the hunt activity's score and rank: ActivityMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_028_007_ActicityHuntInfoRes : WCGSubDealer<GC2GS_028_007_ActicityHuntInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_028_007_ActicityHuntInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_007_ActicityHuntInfoRes(_msg);
        }
    }
}
