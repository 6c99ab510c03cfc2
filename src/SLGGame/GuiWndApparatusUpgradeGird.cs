/*
 * Fills a grid with one backpack-item cell per cost entry of an ApparatusItemModel's table row.
 * RefreshListData stores the model, sets the cell count from CostTypeLength and redraws every
 * cell. _refreshItemwnd then draws the cost at that cell's index. RefreshQueueUpdateTime only
 * redraws, so the held amounts are read again, and _onReset drops the model and empties the grid.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// What an apparatus upgrade costs: one cell per cost item, counted "have/need" (red when short).
	/// </summary>
	public class GuiWndApparatusUpgradeGird : _AALUGUIBasicGridSubWnd<GUIMonoBackpackItem, GuiMonoApparatusUpgradeGird, GUIWndBackpackItem>
	{
		private ApparatusItemModel _m_vModel;

		public GuiWndApparatusUpgradeGird(GuiMonoApparatusUpgradeGird _wnd) : base(_wnd)
		{
		}

		protected override GUIWndBackpackItem _createItemWnd(GUIMonoBackpackItem _itemMono)
		{
			return new GUIWndBackpackItem(_itemMono);
		}

		protected override void _refreshItemwnd(GUIWndBackpackItem _itemWnd, int _itemIdx)
		{
			// With no model, or an index past the cost count, the cell is left as it was. For
			// example, with 2 costs, index 2 returns here.
			if (null == _m_vModel || _itemIdx >= _m_vModel.RefData.CostTypeLength)
			{
				return;
			}
			StructCostType cost = _m_vModel.RefData.CostType(_itemIdx).Value;
			Item item = ItemTable.ItemsByKey(cost.CostType);
			_itemWnd.SetItemData(new ItemInfo(item, cost.CostNum), false, true);
			// The count text comes from CurrencyMgr, given the cost item's type and the needed
			// number.
			_itemWnd.SetCount(Singleton<CurrencyMgr>.instance.GetStringCurrencyHaveValue(item.ItemType, cost.CostNum));
		}

		protected override void _onWndInitDone()
		{
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			_m_vModel = null;
			// Clearing the model and setting zero cells means a later redraw has nothing to show
			// until RefreshListData runs again.
			setItemCount(0);
		}

		protected override void _onDiscard()
		{
		}

		public void RefreshListData(BaseBuildingModel _building, ApparatusItemModel _model)
		{
			_m_vModel = _model;
			// A null model gives an empty grid rather than a failure.
			setItemCount(null == _model ? 0 : _model.RefData.CostTypeLength);
			forceRefreshAllItem();
		}

		/// <summary>Counts again what the player holds (resources grow while the window is open).</summary>
		public void RefreshQueueUpdateTime()
		{
			forceRefreshAllItem();
		}
	}
}
