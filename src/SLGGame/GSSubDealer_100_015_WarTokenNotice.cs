/*
 * Each WarTokenNotice goes whole and unchanged to the shared CurrencyMgr, which updates the
 * tokens; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_015 WarTokenNotice: CurrencyMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_015_WarTokenNotice : WCGSubDealer<GC2GS_100_015_WarTokenNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_015_WarTokenNotice _msg)
        {
            // War tokens and hunt tokens (100_029) use separate CurrencyMgr handlers.
            Singleton<CurrencyMgr>.instance.Recv_100_015_WarTokenNotice(_msg);
        }
    }
}
