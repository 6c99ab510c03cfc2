/*
 * Holds the donation state: a count of times, plus gold and diamond costs.
 */
namespace SLGGame
{
	public partial class GUIWndGuildDonate
	{
		private int donateTimes;
		private int costGold;
		private int costDiamond;
	}
}
