/*
 * Shows the local player's own leaderboard entry, as either a player row or an alliance row, and
 * lets the GoTo button scroll the leaderboard to that rank. RefreshPlayerDetail and
 * RefreshGuildDetail fill the labels from CharacterMgr and GuildMgr. They also store the mode in
 * _m_vIsGuild and the rank in _m_vRank, which OnClickGoTo later reads to decide between a tip and
 * a scroll. The icon and flag sub-windows exist only if their objects are present at init; reset
 * drops the shown textures and discard releases them.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame {
	public class GUIWndLeaderBoardDetail
		: _ATALBasicUISubWnd<GUIMonoLeaderBoardDetail> {
		private WCGGuiWndSprite _m_sIcon;
		private GUIWndSubGuildFlag _m_wGuildFlag;
		/// <summary>
		/// Rank stored by the last refresh and read by OnClickGoTo; in alliance mode it is forced
		/// to 0 when the player has no alliance.
		/// </summary>
		private int _m_vRank;
		private bool _m_vIsGuild;

		public GUIWndLeaderBoardDetail
			( GUIMonoLeaderBoardDetail _wnd )
			: base( _wnd )
		{ }

		protected override void _onWndInitDone() {
			// Each sub-window is created only when its object is present, so every later use
			// checks it for null first.
			if( null != wnd.imgPlayer ) { _m_sIcon = new WCGGuiWndSprite( wnd.imgPlayer ); }
			if( null != wnd.monoGuildFlag ) {
				_m_wGuildFlag = new GUIWndSubGuildFlag( wnd.monoGuildFlag );
			}

			ALUGUICommon.combineBtnClick( wnd.btnGoTo , this.OnClickGoTo );
		}
		protected override void _onShowWnd() { }
		protected override void _onHideWnd() { }

		protected override void _onReset() {
			if( _m_sIcon != null ) { _m_sIcon.discardShowTexture(); }
			if( _m_wGuildFlag != null ) { _m_wGuildFlag.resetWnd(); }
		}

		protected override void _onDiscard() {
			if( _m_sIcon != null ) {
				_m_sIcon.discard();
				_m_sIcon = null;
			}
			if( _m_wGuildFlag != null ) {
				_m_wGuildFlag.discard();
				_m_wGuildFlag = null;
			}
		}

		//----------------------------------------
		// 按钮点击
		//----------------------------------------
		private void OnClickGoTo( GameObject _go ) {
			// Ranks past DmConstant.RankSystemCount are outside the list, so a tip quoting that
			// limit is shown instead of scrolling; for example, with a limit of 100, rank 150
			// shows the tip.
			if( _m_vRank > DmConstant.RankSystemCount ) {
				SLGBasicUIWnd<GUIWndTipMessage , GUIMonoTipMessage>.instance.showTextInfo(
					SLGLanguageSqlite.instance.getLanguage( "OntOfRank" , DmConstant.RankSystemCount ) );
			}
			else if( _m_vRank <= 0 ) {
				// A rank of 0 or less gives a NoGuild tip only in alliance mode; in player mode
				// such a click does nothing.
				if( _m_vIsGuild ) { SLGBasicUIWnd<GUIWndTipMessage , GUIMonoTipMessage>.instance.showTextInfo(
					SLGLanguageSqlite.instance.getLanguage( "NoGuild" ) ); }
			}
			else { SLGBasicUIWnd<GUIWndLeaderBoard , GUIMonoLeaderBoard>.instance.GoToIndex( _m_vRank ); }
		}



		//----------------------------------------
		// 接口
		//----------------------------------------
		public void RefreshRank( int _rank ) { ALUGUICommon.setLabelTxt( wnd.txtRank , _rank ); }

		/// <summary>
		/// Player mode: shows the player section, hides the alliance one and clears the alliance
		/// flag so GoTo never shows the NoGuild tip.
		/// </summary>
		public void RefreshPlayerDetail( int _rank ) {
			_m_vIsGuild = false;
			_m_vRank = _rank;
			ALUGUICommon.setGameObjEnable( wnd.gameObject , true );
			ALUGUICommon.setGameObjEnable( wnd.goPlayer , true );
			ALUGUICommon.setGameObjEnable( wnd.goGuild , false );

			ALUGUICommon.setLabelTxt( wnd.txtTip , SLGLanguageSqlite.instance.GetLanguage( "myPosition" ) );
			ALUGUICommon.setLabelTxt( wnd.txtName , Singleton<CharacterMgr>.instance.PlayerName );
			ALUGUICommon.setLabelTxt( wnd.txtLevel , Singleton<CharacterMgr>.instance.PlayerLevel );
			if( _m_sIcon != null ) {
				_m_sIcon.setTexture( Singleton<CharacterMgr>.instance.Icon );
				_m_sIcon.showWnd();
			}

			ALUGUICommon.setLabelTxt( wnd.txtRank , _rank );
		}

		public void RefreshGuildDetail( int _rank ) {
			_m_vIsGuild = true;
			// A GuildId of 0 is taken to mean the player is in no alliance.
			bool isHaveGuild =  0 != Singleton<CharacterMgr>.instance.GuildId;
			// Without an alliance the panel stays visible, showing the player section filled
			// below.
			ALUGUICommon.setGameObjEnable( wnd.gameObject , true );
			// Storing 0 without an alliance makes OnClickGoTo show the NoGuild tip instead of
			// scrolling.
			_m_vRank = isHaveGuild ? _rank : 0;

			ALUGUICommon.setGameObjEnable( wnd.goPlayer , !isHaveGuild );
			ALUGUICommon.setGameObjEnable( wnd.goGuild , isHaveGuild );

			ALUGUICommon.setLabelTxt( wnd.txtTip , SLGLanguageSqlite.instance.GetLanguage( "guildPosition") );
			if( isHaveGuild ) {
				ALUGUICommon.setLabelTxt( wnd.txtGuildName , Singleton<CharacterMgr>.instance.GuildName );
				ALUGUICommon.setLabelTxt( wnd.txtGuildLevel
						, Singleton<GuildMgr>.instance.guildInfo.guildLevel.ToString() );
				if( _m_wGuildFlag != null ) {
					_m_wGuildFlag.SetGuildFlag( Singleton<GuildMgr>.instance.guildInfo.flagInfo );
					_m_wGuildFlag.showWnd();
				}
			}
			else {
				ALUGUICommon.setLabelTxt( wnd.txtName , Singleton<CharacterMgr>.instance.PlayerName );
				ALUGUICommon.setLabelTxt( wnd.txtLevel , Singleton<CharacterMgr>.instance.PlayerLevel );
				if( _m_sIcon != null ) {
					_m_sIcon.setTexture( Singleton<CharacterMgr>.instance.Icon );
					_m_sIcon.showWnd();
				}
			}

			// Uses _m_vRank rather than _rank, so a player without an alliance sees 0 here.
			ALUGUICommon.setLabelTxt( wnd.txtGuildRank , _m_vRank.ToString() );
		}
	}
}
