/*
 * Lists the experience each hero gained. SetItemList stores the list and sets the grid's row
 * count, and the base grid calls back to build and fill each row by index.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;

namespace SLGGame
{
	/// <summary>
	/// The list of the experience the heroes of a won level gained.
	/// </summary>
	public class GUIWndHeroUpgradeGrid : _AALUGUIBasicGridSubWnd<GUIMonoHeroUpgradeGridItem, GUIMonoHeroUpgradeGrid, GUIWndHeroUpgradeGridItem>
	{
		/// <summary>
		/// The list the rows read from, by the index the grid passes in.
		/// </summary>
		private List<GC2GS_ActorExp> _m_ItemList = new List<GC2GS_ActorExp>();

		public GUIWndHeroUpgradeGrid(GUIMonoHeroUpgradeGrid _wnd) : base(_wnd)
		{
		}

		public void SetItemList(List<GC2GS_ActorExp> _itemList)
		{
			// Keeps the caller's list itself rather than a copy; null becomes an empty list.
			_m_ItemList = null == _itemList ? new List<GC2GS_ActorExp>() : _itemList;
			// Asks the base grid for one row per entry.
			setInitItemCount(_m_ItemList.Count);
		}

		protected override GUIWndHeroUpgradeGridItem _createItemWnd(GUIMonoHeroUpgradeGridItem _itemMono)
		{
			return new GUIWndHeroUpgradeGridItem(_itemMono);
		}

		protected override void _refreshItemwnd(GUIWndHeroUpgradeGridItem _itemWnd, int _itemIdx)
		{
			// Rows past the end of the list are left unfilled.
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
