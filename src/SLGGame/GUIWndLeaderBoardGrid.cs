/*
 * Scrolling grid that lists either player or alliance leaderboard entries. The RefreshList
 * overload called last decides which list feeds the items, recorded in _m_IsPlayer. setItemCount
 * sizes the grid from that list, and _refreshItemwnd fills each item by index from the same list.
 * Reset empties both lists; discard drops them.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame {
	public class GUIWndLeaderBoardGrid
		: _AALUGUIBasicGridSubWnd<GUIMonoLeaderBoardItem , GUIMonoLeaderBoardGrid , GUIWndLeaderBoardItem>
	{
		/// <summary>
		/// Set true by the player overload and false by the alliance one; _refreshItemwnd reads it
		/// to pick its list.
		/// </summary>
		private bool _m_IsPlayer;
		private List<LeaderBoardPlayerInfo> _m_lPlayerList;
		private List<LeaderBoardGuildInfo> _m_lGuildList;

		public GUIWndLeaderBoardGrid( GUIMonoLeaderBoardGrid _gridMono ) : base( _gridMono ) { }
		protected override GUIWndLeaderBoardItem _createItemWnd( GUIMonoLeaderBoardItem _itemMono ) {
			return new GUIWndLeaderBoardItem( _itemMono );
		}

		protected override void _refreshItemwnd( GUIWndLeaderBoardItem _itemWnd , int _itemIdx ) {
			if( _m_IsPlayer ) {
				// An index past the end of the list leaves the item as it was.
				if( _itemIdx >= _m_lPlayerList.Count ) { return; }
				_itemWnd.RefreshItem( _m_lPlayerList[_itemIdx] );
			}
			else {
				if( _itemIdx >= _m_lGuildList.Count ) { return; }
				_itemWnd.RefreshItem( _m_lGuildList[_itemIdx] );
			}
		}

		protected override void _onWndInitDone() {
			_m_lPlayerList = new List<LeaderBoardPlayerInfo>();
			_m_lGuildList = new List<LeaderBoardGuildInfo>();
		}
		protected override void _onShowWnd() { }
		protected override void _onHideWnd() { }

		protected override void _onReset() {
			if( _m_lPlayerList != null ) { _m_lPlayerList.Clear(); }
			if( _m_lGuildList != null ) { _m_lGuildList.Clear(); }
		}

		protected override void _onDiscard() {
			if( _m_lPlayerList != null ) {
				_m_lPlayerList.Clear();
				_m_lPlayerList = null;
			}
			if( _m_lGuildList != null ) {
				_m_lGuildList.Clear();
				_m_lGuildList = null;
			}
		}

		//----------------------------------------
		// 接口
		//----------------------------------------
		public void RefreshList( List<LeaderBoardPlayerInfo> _info ) {
			_m_IsPlayer = true;
			// The caller's list reference is kept, so the grid reads that same list; null empties
			// the current list instead.
			if( _info != null ) { _m_lPlayerList = _info; }
			else { _m_lPlayerList.Clear(); }
			setItemCount( _m_lPlayerList.Count );

			//用于解决请求排行榜信息后 假如立即点击 正好引发了玩家排行榜主城信息刷新 导致死循环
			if (!Singleton<OtherPlayerCityBuildingMgr>.instance.needRefreshTop)
			{
				Singleton<OtherPlayerCityBuildingMgr>.instance.needRefreshTop = true;
			}
			else
			{
				// Scrolls to the top only when the flag was already set; when it was clear, this
				// call just sets it and keeps the scroll position.
				moveToRealTop();
			}
		}

		public void RefreshList( List<LeaderBoardGuildInfo> _info ) {
			_m_IsPlayer = false;
			// Same handling as the player overload, but it fills the alliance list.
			if( _info != null ) { _m_lGuildList = _info; }
			else { _m_lGuildList.Clear(); }
			setItemCount( _m_lGuildList.Count );

			//用于解决请求排行榜信息后 假如立即点击 正好引发了玩家排行榜主城信息刷新 导致死循环
			if (!Singleton<OtherPlayerCityBuildingMgr>.instance.needRefreshTop)
			{
				Singleton<OtherPlayerCityBuildingMgr>.instance.needRefreshTop = true;
			}
			else
			{
				// Same flag rule as the player overload: the first refresh after the flag is
				// cleared leaves the scroll position.
				moveToRealTop();
			}
		}
	}
}
