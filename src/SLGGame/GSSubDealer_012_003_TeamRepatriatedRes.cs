using GC2GS.p012_GarrisonTeamOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 012_003 the answer to sending a garrisoned team home.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_012_003_TeamRepatriatedRes : WCGSubDealer<GC2GS_012_003_TeamRepatriatedRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_012_003_TeamRepatriatedRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvTeamRepatriatedRes(_msg.getResultCode());
        }
    }
}
