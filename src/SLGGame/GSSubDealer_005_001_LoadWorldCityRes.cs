using GC2GS.p005_WorldCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_001 the world map around a point: WorldMapMgr loads it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_001_LoadWorldCityRes : WCGSubDealer<GC2GS_005_001_LoadWorldCityRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_001_LoadWorldCityRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvLoadWorldCity(_msg);
        }
    }
}
