using GC2GS.p005_WorldCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_034 a march changed course as its target city moved: WorldMapMgr updates it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_034_NoticeCityMoveMarchChangeRes : WCGSubDealer<GC2GS_005_034_NoticeCityMoveMarchChangeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_034_NoticeCityMoveMarchChangeRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvGetMarchMovingCity(_msg);
        }
    }
}
