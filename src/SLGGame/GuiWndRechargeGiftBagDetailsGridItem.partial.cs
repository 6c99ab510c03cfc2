/*
 * Fields of one details grid cell: its backpack item view and item id.
 */
namespace SLGGame
{
	public partial class GuiWndRechargeGiftBagDetailsGridItem
	{
		private GUIWndBackpackItem item;
		private int itemId;
	}
}
