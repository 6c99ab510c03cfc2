/*
 * Applies a state notice to a known world city. The city is looked up by id and changes its own
 * state from the message, and UPDATE_WORLDCITY_STATE is then sent with that city's sid.
 */
using GC2GS.p005_WorldCityOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 005_029 a world city changed state (and owner).
    /// </summary>
    [Hotfix]
    public class GSSubDealer_005_029_CityStateNoticeRes : WCGSubDealer<GC2GS_005_029_CityStateNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_005_029_CityStateNoticeRes _msg)
        {
            WorldCityInfo city;
            if (!Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_msg.getCityId(), out city))
            {
                // Unknown city ids are dropped, so neither ChangeState runs nor the message goes
                // out.
                return;
            }
            city.ChangeState(_msg);
            // The payload is the city's own sid, not the id taken from the message.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_WORLDCITY_STATE, city.sid);
        }
    }
}
