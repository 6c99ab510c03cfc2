/*
 * Fills a grid with one cell per level reward. SetItemList sets the list and the cell count,
 * _createItemWnd wraps each cell, and _refreshItemwnd hands a cell the reward at its index.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The list of the won level's prizes.
	/// </summary>
	public class GUIWndLevelRewardGrid : _AALUGUIBasicGridSubWnd<GUIMonoLevelRewardGridItem, GUIMonoLevelRewardGrid, GUIWndLevelRewardGridItem>
	{
		private List<LevelReward> _m_ItemList = new List<LevelReward>();

		public GUIWndLevelRewardGrid(GUIMonoLevelRewardGrid _wnd) : base(_wnd)
		{
		}

		public void SetItemList(List<LevelReward> _itemList)
		{
			// A null list becomes empty, giving zero cells; a given list is kept as it is, not
			// copied.
			_m_ItemList = null == _itemList ? new List<LevelReward>() : _itemList;
			setInitItemCount(_m_ItemList.Count);
		}

		protected override GUIWndLevelRewardGridItem _createItemWnd(GUIMonoLevelRewardGridItem _itemMono)
		{
			return new GUIWndLevelRewardGridItem(_itemMono);
		}

		protected override void _refreshItemwnd(GUIWndLevelRewardGridItem _itemWnd, int _itemIdx)
		{
			// Cells past the end of the list are left as they were.
			if (_itemIdx < _m_ItemList.Count)
			{
				_itemWnd.SetInfo(_m_ItemList[_itemIdx]);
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
	}
}
