/*
 * Shows one reward cell: the item's first icon, looked up in the item table by id, and its count.
 * The icon sprite is made when the cell is set up and discarded with it.
 */
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// One prize of a won level: the item's icon and count.
	/// </summary>
	public class GUIWndLevelRewardGridItem : _ATALUGUIBasicGridItemWnd<GUIMonoLevelRewardGridItem>
	{
		private WCGGuiWndSprite _m_Icon;

		public GUIWndLevelRewardGridItem(GUIMonoLevelRewardGridItem _wnd) : base(_wnd)
		{
		}

		public void SetInfo(LevelReward _reward)
		{
			RefData.Item item = RefData.ItemTable.ItemsByKey(_reward.ItemId);
			_m_Icon.setTexture(item.Icon(0).Value.MainId, item.Icon(0).Value.SubId);
			// A count of 5 shows as "x5".
			ALUGUICommon.setLabelTxt(wnd.txtNum, "x" + _reward.Num);
		}

		protected override void _onWndInitDone()
		{
			_m_Icon = new WCGGuiWndSprite(wnd.imgIcon);
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
			_m_Icon.discard();
		}
	}
}
