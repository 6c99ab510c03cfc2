/*
 * On a zero result code, WorldMapMgr is told that the wall's team was withdrawn; any other code
 * ends the method with no call.
 */
using GC2GS.p013_MainCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 013_007 the wall's team was withdrawn.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_013_007_WithdrawGarrisonWallRes : WCGSubDealer<GC2GS_013_007_WithdrawGarrisonWallRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_013_007_WithdrawGarrisonWallRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                return;
            }
            // No team index is read here, because this handler takes no arguments.
            Singleton<WorldMapMgr>.instance.OnRecvWithdrawGarrisonWall();
        }
    }
}
