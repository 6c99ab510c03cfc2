/*
 * Fields of the recharge gift window: its gift grid and gift list.
 */
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
	public partial class GuiWndRechargeGift
	{
		private GuiWndRechargeGiftGrid rechargeGiftGird;
		private List<GC2GS_GiftInfo> gifts;
	}
}
