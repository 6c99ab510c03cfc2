using GC2GS;

namespace SLGGame
{
	public partial class GuiWndRechargeGiftBagDetails
	{
		private GuiWndRechargeGiftBagDetailsGrid rewardGird;
		private GC2GS_GiftInfo gift;
		private WCGPHPGameGoodsInfoConfig sdkGoodsInfo;
	}
}
