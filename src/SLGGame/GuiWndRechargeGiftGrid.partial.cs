/*
 * Fields of the recharge gift grid: the gift list and nested diamond gift lists.
 */
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
	public partial class GuiWndRechargeGiftGrid
	{
		private List<GC2GS_GiftInfo> gifts;
		private List<List<GC2GS_GiftInfo>> diamondGifts;
	}
}
