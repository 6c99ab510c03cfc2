using GC2GS.p030_GiftOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 030_001 the gift bags on sale: the recharge gift window shows them.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_030_001_GiftInfoListRes : WCGSubDealer<GC2GS_030_001_GiftInfoListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_030_001_GiftInfoListRes _msg)
        {
            GuiWndRechargeGift.instance.RefreshData(_msg.getGifts());
        }
    }
}
