/*
 * Each TimerInfoNoticeRes goes whole and unchanged to the shared MainCityModel, which applies the
 * timers; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_028 TimerInfoNoticeRes: MainCityModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_028_TimerInfoNoticeRes : WCGSubDealer<GC2GS_100_028_TimerInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_028_TimerInfoNoticeRes _msg)
        {
            // The dealer argument is not used; only the message reaches MainCityModel.
            Singleton<MainCityModel>.instance.Recv_100_028_TimerInfoNoticeRes(_msg);
        }
    }
}
