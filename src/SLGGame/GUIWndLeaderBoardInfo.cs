/*
 * Popup on the ADDITION layer showing the details of another player or an alliance. OpenWindow
 * stores the mode and id, registers for both server replies and sends the matching request. A
 * reply whose id matches is stored and then either shows the window or redraws it, and _onShowWnd
 * draws through RefreshInfo. Hiding unregisters both handlers, so data only arrives again after
 * another OpenWindow. The Send button opens a mail to the president of the last alliance received.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame {
	public class GUIWndLeaderBoardInfo
		: SLGBasicUIWnd<GUIWndLeaderBoardInfo , GUIMonoLeaderBoardInfo>
	{
		private WCGGuiWndSprite _m_sIcon;
		private GUIWndSubGuildFlag _m_wFlag;
		private bool _m_vIsPlayer;
		/// <summary>
		/// Id sent by OpenWindow: a player uid in player mode or an alliance sid in alliance mode;
		/// replies carrying a different id are ignored.
		/// </summary>
		private long _m_vUid;
		/// <summary>
		/// Kept until a later matching reply replaces it; nothing in this class clears it.
		/// </summary>
		private PlayerBaseInfo _m_vPlayerBaseInfo;
		private GuildInfo _m_vGuildInfo;

		public GUIWndLeaderBoardInfo()
			: base( EALUIWndLayer.ADDITION )
		{ }

		//----------------------------------------
		// 虚函数
		//----------------------------------------
		protected override string _monoAssetPath {
			get { return GUIMonoLeaderBoardInfo.assetPath; }
		}

		protected override string _monoObjName {
			get { return GUIMonoLeaderBoardInfo.objName; }
		}

		protected override ALResourceCore _resourceCore {
			get { return SLGGameResModule.instance; }
		}

		//----------------------------------------
		// UI事件
		//----------------------------------------
		protected override void _onWndInitDone() {
			if( null != wnd.imgPlayer ) {
				_m_sIcon = new WCGGuiWndSprite( wnd.imgPlayer );
				// The icon and flag are shown once at init; refreshes only change their content.
				_m_sIcon.showWnd();
			}
			if( null != wnd.monoFlag ) {
				_m_wFlag = new GUIWndSubGuildFlag( wnd.monoFlag );
				_m_wFlag.showWnd();
			}

			ALUGUICommon.combineBtnClick( wnd.btnClose , OnClickClose );
			ALUGUICommon.combineBtnClick( wnd.btnSend , OnClickSend );
		}

		protected override void _onShowWnd() {
			RefreshInfo();
		}

		protected override void _onHideWnd() {
			// Unregistering here pairs with the registration in OpenWindow, so replies that arrive
			// after hiding are not handled.
			SlgMsgSend.UnregisterMsg( SlgMsgType.GET_OTHERPLAYER_INFO , OnRecvGetOtherBaseInfo );
			SlgMsgSend.UnregisterMsg( SlgMsgType.GUILD_CHECK_INFO , OnRecvGetGuildInfo );
		}

		protected override void _onReset() {
			if( _m_sIcon != null ) { _m_sIcon.discardShowTexture(); }
			if( _m_wFlag != null ) { _m_wFlag.resetWnd(); }
		}

		protected override void _onDiscard() {
			if( _m_sIcon != null ) {
				_m_sIcon.discard();
				_m_sIcon = null;
			}
			if( _m_wFlag != null ) {
				_m_wFlag.discard();
				_m_wFlag = null;
			}
		}

		//----------------------------------------
		// 协议
		//----------------------------------------
		private void OnRecvGetOtherBaseInfo( object _obj ) {
			PlayerBaseInfo info = (PlayerBaseInfo)_obj;
			// Drops a reply for another player, such as one requested by an earlier open.
			if( _m_vUid != info.uid ) { return; }
			_m_vPlayerBaseInfo = info;

			// If the window is already visible, the show hook runs again to redraw in place;
			// otherwise showWnd leads to _onShowWnd, which draws.
			if( IsShow ) { this._onShowWnd(); }
			else { showWnd(); }
		}
		private void OnRecvGetGuildInfo( object _obj ) {
			GuildInfo info = (GuildInfo)_obj;
			// The id is compared with guildSid, so in alliance mode _m_vUid holds the alliance
			// sid.
			if( _m_vUid != info.guildSid ) { return; }
			_m_vGuildInfo = info;

			if( IsShow ) { this._onShowWnd(); }
			else { showWnd(); }
		}

		//----------------------------------------
		// 事件
		//----------------------------------------
		private void OnClickClose( GameObject _go ) {
			hideWnd();
		}
		private void OnClickSend( GameObject _go ) {
			// Uses the last stored alliance reply in either mode; if none has been received, the
			// click does nothing.
			if( _m_vGuildInfo != null ) {
				SLGBasicUIWnd<GUIWndEditMail , GUIMonoEditMail>.instance.OpenWindow(
					_m_vGuildInfo.presidentName , _m_vGuildInfo.presidentUid , 0 );
			}
		}

		//----------------------------------------
		// 逻辑
		//----------------------------------------
		private void RefreshInfo() {
			// The sections are toggled by mode first; if no data has arrived for this mode, the
			// labels keep their earlier text.
			ALUGUICommon.setGameObjEnable( wnd.goPlayer , _m_vIsPlayer );
			ALUGUICommon.setGameObjEnable( wnd.goGuild , !_m_vIsPlayer );
			if( _m_vIsPlayer ) {
				if( _m_vPlayerBaseInfo != null ) {
					if( _m_sIcon != null ) { _m_sIcon.setTexture( _m_vPlayerBaseInfo.icon ); }
					ALUGUICommon.setLabelTxt( wnd.txtPlayerName , TransitionUtil.GetNameWithGuildCode( _m_vPlayerBaseInfo.guildCode , _m_vPlayerBaseInfo.name ) );
					ALUGUICommon.setLabelTxt( wnd.txtPlayerLv , _m_vPlayerBaseInfo.level );
					ALUGUICommon.setLabelTxt( wnd.txtPlayerVipLv , StringUtil.StringBuild( "Vip " , _m_vPlayerBaseInfo.vipLevel ) );
					ALUGUICommon.setLabelTxt( wnd.txtPlayerPower , _m_vPlayerBaseInfo.power );

					int titleKey = Singleton<PlayerTitleMgr>.instance.GetPlayerTitle( _m_vPlayerBaseInfo.uid );
					// -1 from GetPlayerTitle means no title, which shows the same "none" text as a
					// missing alliance.
					if( -1 == titleKey ) {
						ALUGUICommon.setLabelTxt( wnd.txtPlayerTitle , SLGLanguageSqlite.instance.GetLanguage( "MilitaryRankAmountNot" ) );
					}
					else {
						GrandMapTitle title = GrandMapTitleTable.GrandMapTitles( titleKey );
						ALUGUICommon.setLabelTxt( wnd.txtPlayerTitle , SLGLanguageSqlite.instance.getLanguage( title.NameKey ) );
					}

					// A guildId of 0 is taken to mean the player is in no alliance.
					if( _m_vPlayerBaseInfo.guildId == 0 ) {
						ALUGUICommon.setLabelTxt( wnd.txtPlayerGuild , SLGLanguageSqlite.instance.GetLanguage( "MilitaryRankAmountNot" ) );
					}
					else { ALUGUICommon.setLabelTxt( wnd.txtPlayerGuild , 
						TransitionUtil.GetNameWithGuildCode( _m_vPlayerBaseInfo.guildCode , _m_vPlayerBaseInfo.guildName) ); }
				}
			}
			else {
				if( _m_vGuildInfo != null ) {
					if( _m_wFlag != null ) { _m_wFlag.SetGuildFlag( _m_vGuildInfo.flagInfo ); }
					ALUGUICommon.setLabelTxt( wnd.txtGuildName , _m_vGuildInfo.guildName );
					ALUGUICommon.setLabelTxt( wnd.txtGuildLeader , _m_vGuildInfo.presidentName );
					ALUGUICommon.setLabelTxt( wnd.txtGuildCity , _m_vGuildInfo.occupyCity );
					// Shows members as current/max, with max taken from the level table for
					// guildLevel; for example, 25 members at a level whose Member is 30 gives
					// "25/30".
					ALUGUICommon.setLabelTxt( wnd.txtGuildMember , StringUtil.StringBuild(
						_m_vGuildInfo.guildMember , "/" , GuildLevelTable.GuildLevelsByKey( _m_vGuildInfo.guildLevel ).Member ) );
					ALUGUICommon.setLabelTxt( wnd.txtGuildLv , _m_vGuildInfo.guildLevel );
					ALUGUICommon.setLabelTxt( wnd.txtGuildModel , Singleton<GuildMgr>.instance.GetGuildApplyModeStr( _m_vGuildInfo.applyMode ) );
					ALUGUICommon.setLabelTxt( wnd.txtGuildAnnounce , _m_vGuildInfo.guildExternalAnnouce );
				}
			}
		}

		//----------------------------------------
		// 接口
		//----------------------------------------
		public void OpenWindow( bool _isPlayer , long _uid ) {
			_m_vIsPlayer = _isPlayer;
			_m_vUid = _uid;
			// Both handlers are registered before sending, whatever the mode, so the reply cannot
			// arrive unhandled; the id checks filter out the other kind.
			SlgMsgSend.RegisterMsg( SlgMsgType.GET_OTHERPLAYER_INFO , OnRecvGetOtherBaseInfo );
			SlgMsgSend.RegisterMsg( SlgMsgType.GUILD_CHECK_INFO , OnRecvGetGuildInfo );

			if( _m_vIsPlayer ) {
				// Player details are requested directly from the game server, while alliance
				// details go through GuildMgr.
				WCGGSClientListener.instance.sendMesByLog( GSWriter_001_PlayerOp.make_006_GetOtherBaseInfo( _m_vUid ) );
			}
			else { Singleton<GuildMgr>.instance.Send_GCWriter_010_069_GuildInfo( _m_vUid ); }
		}
	}
}
