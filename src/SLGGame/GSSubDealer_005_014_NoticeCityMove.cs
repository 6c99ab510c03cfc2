/*
 * Passes each city-move notice whole to WorldMapMgr's OnRecvSelfMarchMovingCity, with no checks in
 * between.
 */
using GC2GS.p005_WorldCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_014 a city moved: WorldMapMgr moves its marches.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_014_NoticeCityMove : WCGSubDealer<GC2GS_005_014_NoticeCityMove>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_014_NoticeCityMove _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvSelfMarchMovingCity(_msg);
        }
    }
}
