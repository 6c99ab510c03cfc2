/*
 * Refreshes every listed world city. Each entry is matched by sid against WorldCityDic and copied
 * into the city it finds. A single UPDATE_WORLDCITY_CITYINFO with no payload then follows.
 */
using GC2GS.p005_WorldCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_039 every world city in full.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_039_GetCityInfoListRes : WCGSubDealer<GC2GS_005_039_GetCityInfoListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_039_GetCityInfoListRes _msg)
        {
            for (int i = 0; i < _msg.getCityList().Count; i++)
            {
                WorldCityInfo city;
                // Entries whose sid is not in WorldCityDic are skipped; no new cities are added.
                if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_msg.getCityList()[i].getSid(), out city))
                {
                    city.SetData(_msg.getCityList()[i]);
                }
            }
            // This is sent once after the loop, even when the list is empty or no city matched.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, null);
        }
    }
}
