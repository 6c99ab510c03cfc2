/*
 * Applies a grid change notice to a known world city. The city is looked up by id, the matching
 * grid entry is updated from the message, and UPDATE_WORLDCITY_GRIDINFO is sent with the city id
 * and grid id.
 */
using GC2GS.p005_WorldCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_027 a world city grid changed owner or garrison count.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_027_CityGridInfoNotice : WCGSubDealer<GC2GS_005_027_CityGridInfoNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_027_CityGridInfoNotice _msg)
        {
            WorldCityInfo city;
            if (!Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_msg.getCityId(), out city))
            {
                // A city missing from WorldCityDic is ignored, and no message goes out.
                return;
            }
            // Grid ids start at 1 while gridInfoList starts at 0, so grid 1 maps to index 0.
            city.gridInfoList[_msg.getGridId() - 1].SetData(_msg);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, new SlgMsgGrid(_msg.getCityId(), _msg.getGridId()));
        }
    }
}
