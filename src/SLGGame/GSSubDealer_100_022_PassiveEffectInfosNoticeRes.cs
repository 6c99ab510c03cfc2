/*
 * Each PassiveEffectInfosNoticeRes goes whole and unchanged to the shared MainCityModel, which
 * applies the effects; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_022 PassiveEffectInfosNoticeRes: MainCityModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_022_PassiveEffectInfosNoticeRes : WCGSubDealer<GC2GS_100_022_PassiveEffectInfosNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_022_PassiveEffectInfosNoticeRes _msg)
        {
            // MainCityModel also takes the 100_028 timer notice, through a separate handler.
            Singleton<MainCityModel>.instance.Recv_100_022_PassiveEffectInfosNoticeRes(_msg);
        }
    }
}
