/*
 * Fields of the speed-up item use window: the item and its info, the speed-up row, the current and
 * maximum counts, and timing state.
 */
using SLGGame.RefData;

namespace SLGGame
{
	public partial class GuiWndSpeedUpItemUse
	{
		private GUIWndBackpackItem item;
		private ItemInfo itemInfo;
		private _SpeedUpWndInterface currentInterface;
		private SpeedUp speedUpRefdata;
		private bool isChangeCurrentNumByBtn;
		private float closeFreeTime;
		private int currentNum;
		private int maxNum;
	}
}
