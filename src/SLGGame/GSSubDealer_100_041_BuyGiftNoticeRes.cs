/*
 * Each BuyGiftNoticeRes goes whole and unchanged to the shared RechargeGiftMgr, which applies the
 * purchase; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_041 BuyGiftNoticeRes: RechargeGiftMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_041_BuyGiftNoticeRes : WCGSubDealer<GC2GS_100_041_BuyGiftNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_041_BuyGiftNoticeRes _msg)
        {
            // RechargeGiftMgr also takes the 100_038 gift info notice.
            Singleton<RechargeGiftMgr>.instance.Recv_100_041_BuyGiftNoticeRes(_msg);
        }
    }
}
