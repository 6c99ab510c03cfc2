/*
 * A successful wall-garrison reply is applied to WorldMapMgr in two calls, and any reply whose
 * result code is not zero is dropped.
 */
using GC2GS.p013_MainCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 013_006 a team now guards the city wall.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_013_006_GarrisonWallRes : WCGSubDealer<GC2GS_013_006_GarrisonWallRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_013_006_GarrisonWallRes _msg)
        {
            // A nonzero code, for example 1, returns here, so neither WorldMapMgr call below is
            // made.
            if (_msg.getResultCode() != 0)
            {
                return;
            }
            // The team index is passed first, before the argument-less wall callback on the next
            // line.
            Singleton<WorldMapMgr>.instance.OnRecvRefreshGarrisonWall(_msg.getTeamIndex());
            Singleton<WorldMapMgr>.instance.OnRecvGarrisonWall();
        }
    }
}
