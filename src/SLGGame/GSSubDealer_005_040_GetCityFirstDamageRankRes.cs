/*
 * Stores a city's first damage ranking. The city is looked up by id, and SetData copies the
 * message into it. No UI message is sent afterwards.
 */
using GC2GS.p005_WorldCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_040 the first damage ranking of a world city.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_040_GetCityFirstDamageRankRes : WCGSubDealer<GC2GS_005_040_GetCityFirstDamageRankRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_040_GetCityFirstDamageRankRes _msg)
        {
            WorldCityInfo city;
            if (!Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_msg.getCityId(), out city))
            {
                // A city id that is not in WorldCityDic is ignored.
                return;
            }
            city.SetData(_msg);
        }
    }
}
