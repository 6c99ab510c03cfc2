/*
 * Fields of the gift bag details grid: reward id and count lists.
 */
using System.Collections.Generic;

namespace SLGGame
{
	public partial class GuiWndRechargeGiftBagDetailsGrid
	{
		private List<int> rewardIdList;
		private List<int> rewardNumList;
	}
}
