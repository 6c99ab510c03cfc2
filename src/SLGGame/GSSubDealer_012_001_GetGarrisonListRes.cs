/*
 * Only the garrison list is taken out of each GetGarrisonListRes and handed to WorldMapMgr; the
 * rest of the message is not read.
 */
using GC2GS.p012_GarrisonTeamOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 012_001 the teams garrisoned in the player's city.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_012_001_GetGarrisonListRes : WCGSubDealer<GC2GS_012_001_GetGarrisonListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_012_001_GetGarrisonListRes _msg)
        {
            // The 100_037 notice calls this same handler with its own list, so changes to the
            // handler affect both messages.
            Singleton<WorldMapMgr>.instance.OnRecvGetGarrisonList(_msg.getGarrisonList());
        }
    }
}
