/*
 * Passes each 100_049 castle-extinguish notice unchanged to the MainCityModel singleton. The
 * dealer keeps no state, so all handling of the message lives in that model.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_049 CastleExtinguishNoticeRes: MainCityModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_049_CastleExtinguishNoticeRes : WCGSubDealer<GC2GS_100_049_CastleExtinguishNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_049_CastleExtinguishNoticeRes _msg)
        {
            Singleton<MainCityModel>.instance.Recv_100_049_CastleExtinguishNoticeRes(_msg);
        }
    }
}
