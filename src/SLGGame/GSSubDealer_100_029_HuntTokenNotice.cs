/*
 * Each HuntTokenNotice goes whole and unchanged to the shared CurrencyMgr, which updates the hunt
 * tokens; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_029 HuntTokenNotice: CurrencyMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_029_HuntTokenNotice : WCGSubDealer<GC2GS_100_029_HuntTokenNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_029_HuntTokenNotice _msg)
        {
            // Hunt tokens and war tokens (100_015) use separate CurrencyMgr handlers.
            Singleton<CurrencyMgr>.instance.Recv_100_029_HuntTokenNotice(_msg);
        }
    }
}
