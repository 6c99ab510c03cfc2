using GC2GS.p005_WorldCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_026 one grid of a world city: its owner and garrison; unknown cities are ignored.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_026_GetCityGridInfoRes : WCGSubDealer<GC2GS_005_026_GetCityGridInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_026_GetCityGridInfoRes _msg)
        {
            WorldCityInfo city;
            if (!Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_msg.getCityId(), out city))
            {
                return;
            }
            city.gridInfoList[_msg.getGridId() - 1].SetData(city, _msg);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, new SlgMsgGrid(_msg.getCityId(), _msg.getGridId()));
        }
    }
}
