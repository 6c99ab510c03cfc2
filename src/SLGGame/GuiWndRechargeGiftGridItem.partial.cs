/*
 * Fields of one recharge gift grid cell: reward and diamond item views, four sprite wrappers for
 * backgrounds and discount icons, the gift, two gift ids and timing state.
 */
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
	public partial class GuiWndRechargeGiftGridItem
	{
		private List<GUIWndBackpackItem> rewardItems;
		private GUIWndBackpackItem diamondItem1;
		private GUIWndBackpackItem diamondItem2;
		private WCGGuiWndSprite bgImg;
		private WCGGuiWndSprite saleBgImg;
		private WCGGuiWndSprite rightDiscountIcon;
		private WCGGuiWndSprite leftDiscountIcon;
		private GC2GS_GiftInfo gift;
		private int giftId1;
		private int giftId2;
		private bool isRealTime;
		private bool isUpdateTime;
		private int remainTime;
	}
}
