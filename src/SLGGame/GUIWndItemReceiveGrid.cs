/*
 * Fills a grid of reward items using backpack item rows. SetItemList stores a copy of the items
 * and the name and count display flags, and SetItemFirstDrop marks how many of the leading items
 * are first drops. Both trigger a full refresh, in which the base grid calls _refreshItemwnd for
 * each row.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	/// <summary>A grid of reward items; the first few can be marked as first drops.</summary>
	public class GUIWndItemReceiveGrid : _AALUGUIBasicGridSubWnd<GUIMonoBackpackItem, GUIMonoItemReceiveGrid, GUIWndBackpackItem>
	{
		private List<ItemReward> _m_lItems = new List<ItemReward>();
		private bool _m_bShowName;
		private bool _m_bShowNumber;
		/// <summary>
		/// Number of leading items that get the first-drop mark; 0 marks none.
		/// </summary>
		private int _m_iFirstDropNum;

		public GUIWndItemReceiveGrid(GUIMonoItemReceiveGrid _wnd) : base(_wnd)
		{
		}

		protected override GUIWndBackpackItem _createItemWnd(GUIMonoBackpackItem _itemMono)
		{
			return new GUIWndBackpackItem(_itemMono);
		}

		protected override void _refreshItemwnd(GUIWndBackpackItem _itemWnd, int _itemIdx)
		{
			// Rows past the end of the list are left untouched.
			if (_itemIdx >= _m_lItems.Count)
			{
				return;
			}
			_itemWnd.SetItemData(_m_lItems[_itemIdx], _m_bShowName, _m_bShowNumber);
			// With _m_iFirstDropNum 2, items 0 and 1 are marked and the rest are not.
			ALUGUICommon.setGameObjEnable(_itemWnd.wnd.goFirstDrop, _itemIdx < _m_iFirstDropNum);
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
			// Reset empties the list, clears the first-drop count and shrinks the grid to zero
			// rows.
			_m_lItems.Clear();
			_m_iFirstDropNum = 0;
			setItemCount(0);
		}

		protected override void _onDiscard()
		{
		}

		public void SetItemList(List<ItemReward> _items, bool _showName, bool _showNumber)
		{
			// Copies the caller's list; null becomes an empty list.
			_m_lItems = null == _items ? new List<ItemReward>() : new List<ItemReward>(_items);
			_m_bShowName = _showName;
			_m_bShowNumber = _showNumber;
			setItemCount(_m_lItems.Count);
			// Refreshes every row, so the new flags also reach rows that already existed.
			forceRefreshAllItem();
		}

		/// <summary>Marks the first _num items as first drops.</summary>
		public void SetItemFirstDrop(int _num)
		{
			// Can be called before or after SetItemList; the forced refresh applies the marks to
			// the current rows.
			_m_iFirstDropNum = _num;
			forceRefreshAllItem();
		}
	}
}
