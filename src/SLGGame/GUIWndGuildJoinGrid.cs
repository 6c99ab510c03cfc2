using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	/// <summary>The guilds a player without a guild can join, a row each.</summary>
	public class GUIWndGuildJoinGrid : _AALUGUIBasicGridSubWnd<GUIMonoGuildListItem, GUIMonoGuildJoinGrid, GUIWndGuildJoinItem>
	{
		private List<GuildApplyInfo> _m_lList = new List<GuildApplyInfo>();

		public GUIWndGuildJoinGrid(GUIMonoGuildJoinGrid _wnd) : base(_wnd)
		{
		}

		protected override GUIWndGuildJoinItem _createItemWnd(GUIMonoGuildListItem _itemMono)
		{
			return new GUIWndGuildJoinItem(_itemMono);
		}

		protected override void _refreshItemwnd(GUIWndGuildJoinItem _itemWnd, int _itemIdx)
		{
			if (_itemIdx < _m_lList.Count)
			{
				_itemWnd.SetJoinInfo(_m_lList[_itemIdx]);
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

		/// <summary>Shows this list from the top.</summary>
		public void setItemsList(List<GuildApplyInfo> _list)
		{
			_m_lList = null == _list ? new List<GuildApplyInfo>() : new List<GuildApplyInfo>(_list);
			setInitItemCount(_m_lList.Count);
			forceRefreshAllItem();
		}

		/// <summary>Shows this longer list (a next page) where the view is.</summary>
		public void setAppendItemList(List<GuildApplyInfo> _list)
		{
			_m_lList = null == _list ? new List<GuildApplyInfo>() : new List<GuildApplyInfo>(_list);
			setItemCount(_m_lList.Count);
			forceRefreshAllItem();
		}
	}
}
