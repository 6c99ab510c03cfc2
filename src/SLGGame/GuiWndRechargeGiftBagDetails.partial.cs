/*
 * Fields of the gift bag details window: the gift, its goods config, reward id and count lists,
 * and timing flags with the remaining time.
 */
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
	public partial class GuiWndRechargeGiftBagDetails
	{
		private GuiWndRechargeGiftBagDetailsGrid rewardGird;
		private GC2GS_GiftInfo gift;
		private WCGPHPGameGoodsInfoConfig sdkGoodsInfo;
		private List<int> rewardIdList;
		private List<int> rewardNumList;
		private bool isRealTime;
		private bool isUpdateTime;
		private int remainTime;
	}
}
