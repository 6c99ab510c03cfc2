/*
 * Grid sub-window that shows a list of ItemInfo, one cell per item. SetItemList stores the list,
 * sets the cell count and refreshes all cells, and the base calls _refreshItemwnd for each cell
 * index to fill that cell from the list.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	/// <summary>The backpack's items, a cell each; animTime is how long the cells' show animation still runs.</summary>
	public class GUIWndBackpackGrid : _AALUGUIBasicGridSubWnd<GUIMonoBackpackItem, GUIMonoBackpackGrid, GUIWndBackpackItem>
	{
		public float animTime;
		private List<ItemInfo> _m_lItems = new List<ItemInfo>();

		public GUIWndBackpackGrid(GUIMonoBackpackGrid _wnd) : base(_wnd)
		{
		}

		protected override GUIWndBackpackItem _createItemWnd(GUIMonoBackpackItem _itemMono)
		{
			return new GUIWndBackpackItem(_itemMono);
		}

		protected override void _refreshItemwnd(GUIWndBackpackItem _itemWnd, int _itemIdx)
		{
			// A cell whose index is past the end of the list is left untouched.
			if (_itemIdx < _m_lItems.Count)
			{
				_itemWnd.SetItemData(_m_lItems[_itemIdx], true, true);
			}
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
		}

		protected override void _onDiscard()
		{
		}

		public void SetItemList(List<ItemInfo> _items)
		{
			// A null list becomes an empty one, so the cell count is 0 and no cell is filled.
			_m_lItems = null == _items ? new List<ItemInfo>() : _items;
			setInitItemCount(_m_lItems.Count);
			forceRefreshAllItem();
		}
	}
}
