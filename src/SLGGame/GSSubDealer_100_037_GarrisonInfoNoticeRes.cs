using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_037 GarrisonInfoNoticeRes: the teams garrisoned in the player's city changed: WorldMapMgr keeps the list.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_037_GarrisonInfoNoticeRes : WCGSubDealer<GC2GS_100_037_GarrisonInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_037_GarrisonInfoNoticeRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvGetGarrisonList(_msg.getGarrisonList());
        }
    }
}
