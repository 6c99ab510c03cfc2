/*
 * Shows guild members in a grid that builds rows through _createItemWnd and fills each index
 * through _refreshItemwnd from a private list. SetItemList copies the dictionary's values in
 * enumeration order, sets the row count and refreshes every row; a null dictionary shows no rows.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	/// <summary>The members of the player's guild, a row each, in the order of the dictionary (see GuildMgr's sorts).</summary>
	public class GUIWndGuildInternalMemberGrid : _AALUGUIBasicGridSubWnd<GUIMonoGuildMemberItem, GUIMonoGuildInternalMemberGrid, GUIWndGuildMemberItem>
	{
		private List<GuildMemberInfo> _m_lList = new List<GuildMemberInfo>();

		public GUIWndGuildInternalMemberGrid(GUIMonoGuildInternalMemberGrid _wnd) : base(_wnd)
		{
		}

		protected override GUIWndGuildMemberItem _createItemWnd(GUIMonoGuildMemberItem _itemMono)
		{
			return new GUIWndGuildMemberItem(_itemMono);
		}

		protected override void _refreshItemwnd(GUIWndGuildMemberItem _itemWnd, int _itemIdx)
		{
			// An index past the list leaves that row with its previous data.
			if (_itemIdx < _m_lList.Count)
			{
				_itemWnd.SetBaseMemberInfo(_m_lList[_itemIdx]);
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

		public void SetItemList(Dictionary<long, GuildMemberInfo> _members)
		{
			// A copy, so later changes to the dictionary appear only after the next SetItemList.
			_m_lList = null == _members ? new List<GuildMemberInfo>() : new List<GuildMemberInfo>(_members.Values);
			setItemCount(_m_lList.Count);
			forceRefreshAllItem();
		}
	}
}
