/*
 * Each GiftInfoNoticeRes goes whole and unchanged to the shared RechargeGiftMgr, which applies the
 * gift data; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_038 GiftInfoNoticeRes: RechargeGiftMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_038_GiftInfoNoticeRes : WCGSubDealer<GC2GS_100_038_GiftInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_038_GiftInfoNoticeRes _msg)
        {
            // The 030_001 gift list goes to GuiWndRechargeGift directly instead of to this
            // manager.
            Singleton<RechargeGiftMgr>.instance.Recv_100_038_GiftInfoNoticeRes(_msg);
        }
    }
}
