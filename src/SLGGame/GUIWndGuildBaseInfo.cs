/*
 * Shows a guild's public info and lets the player's own leaders, as IsPresidentAndVice decides,
 * edit and send its external announcement. Callers either pass a GuildInfo to OpenGuildMemberWnd,
 * or have OpenByProtol fetch one. A fetched guild arrives as GUILD_CHECK_INFO and goes through the
 * same method, which repaints in place when the window is already shown. While shown,
 * UPDATE_GUILD_EXTERAL_ANN repaints the player's own guild, and each show starts with the edit
 * panel closed.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// A guild as others see it: flag, name and code, level, members, language, apply mode and its public
	/// announcement, which the player's own leaders edit here.
	/// </summary>
	public class GUIWndGuildBaseInfo : SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>
	{
		private GUIWndSubGuildFlag _m_wFlag;
		private GuildInfo _m_vInfo;
		/// <summary>
		/// True when the shown guild is the player's; together with IsPresidentAndVice it gates the
		/// edit button and OpenEditAnn, and it lets announcement updates repaint.
		/// </summary>
		private bool _m_bOwn;

		public GUIWndGuildBaseInfo() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoGuildBaseInfo.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGuildBaseInfo.objName; }
		}

		protected override void _onWndInitDone()
		{
			if (null != wnd.monoFlag)
			{
				_m_wFlag = new GUIWndSubGuildFlag(wnd.monoFlag);
			}
			ALUGUICommon.combineBtnClick(wnd.btnEditAnn, OnClickEditAnn);
			ALUGUICommon.combineBtnClick(wnd.btnSaveAnn, OnClickSaveAnn);
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_EXTERAL_ANN, OnUpdateAnn);
			ALUGUICommon.setGameObjEnable(wnd.goEdit, false);
			Refresh();
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_EXTERAL_ANN, OnUpdateAnn);
			// Also drops a pending fetch, so an answer that arrives after a hide is ignored.
			SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_CHECK_INFO, OnRecvGuildInfo);
		}

		protected override void _onDiscard()
		{
			if (null != _m_wFlag)
			{
				_m_wFlag.discard();
				_m_wFlag = null;
			}
		}

		/// <summary>Shows a guild; _isOwn says it is the player's (whose leaders may edit the announcement).</summary>
		public void OpenGuildMemberWnd(GuildInfo _info, GuildMemberInfo _member, bool _isOwn)
		{
			_m_vInfo = _info;
			_m_bOwn = _isOwn;
			// Repaints in place when already shown, so a second guild replaces the first without
			// reopening.
			if (isShow && null != wnd)
			{
				Refresh();
				return;
			}
			showWnd();
		}

		/// <summary>Asks the server for a guild and shows it when it answers (GUILD_CHECK_INFO).</summary>
		public void OpenByProtol(long _guildId)
		{
			// Unregistering first keeps a single handler however often this is called, so one
			// answer opens the window once.
			SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_CHECK_INFO, OnRecvGuildInfo);
			SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_CHECK_INFO, OnRecvGuildInfo);
			Singleton<GuildMgr>.instance.Send_GCWriter_010_069_GuildInfo(_guildId);
		}

		public void OpenEditAnn()
		{
			if (!_m_bOwn || !Singleton<GuildMgr>.instance.IsPresidentAndVice() || null == wnd)
			{
				return;
			}
			// The input starts from the saved announcement, or empty when there is none.
			ALUGUICommon.setLabelTxt(wnd.inputAnnounce, null == _m_vInfo ? string.Empty : _m_vInfo.guildExternalAnnouce ?? string.Empty);
			ALUGUICommon.setGameObjEnable(wnd.goEdit, true);
		}

		private void Refresh()
		{
			// With no guild set, the labels keep whatever they showed last.
			if (null == _m_vInfo)
			{
				return;
			}
			if (null != _m_wFlag)
			{
				_m_wFlag.showWnd();
				_m_wFlag.SetGuildFlag(_m_vInfo.flagInfo);
			}
			ALUGUICommon.setLabelTxt(wnd.txtGuildName, TransitionUtil.GetNameWithGuildCode(_m_vInfo.guildCode, _m_vInfo.guildName));
			ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", _m_vInfo.guildLevel));
			// The member cap comes from the level table's Member value; a level of 0 or less skips
			// the lookup, so 12 members read 12/0.
			int maxMember = _m_vInfo.guildLevel > 0 ? RefData.GuildLevelTable.GuildLevelsByKey(_m_vInfo.guildLevel).Member : 0;
			ALUGUICommon.setLabelTxt(wnd.txtMember, StringUtil.StringBuild(_m_vInfo.guildMember, "/", maxMember));
			ALUGUICommon.setLabelTxt(wnd.txtLanguage, string.IsNullOrEmpty(_m_vInfo.guildLang) ? string.Empty : SLGLanguageSqlite.instance.GetLanguage(_m_vInfo.guildLang));
			ALUGUICommon.setLabelTxt(wnd.txtApplyMode, Singleton<GuildMgr>.instance.GetGuildApplyModeStr(_m_vInfo.applyMode));
			ALUGUICommon.setLabelTxt(wnd.txtAnnounce, _m_vInfo.guildExternalAnnouce ?? string.Empty);
			ALUGUICommon.setGameObjEnable(wnd.btnEditAnn, _m_bOwn && Singleton<GuildMgr>.instance.IsPresidentAndVice());
		}

		private void OnRecvGuildInfo(object _obj)
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_CHECK_INFO, OnRecvGuildInfo);
			GuildInfo info = _obj as GuildInfo;
			if (null != info)
			{
				// Treated as the player's own guild when its sid matches the player's current
				// guild.
				OpenGuildMemberWnd(info, null, info.guildSid == Singleton<GuildMgr>.instance.guildInfo.guildSid);
			}
		}

		private void OnUpdateAnn(object _obj)
		{
			// A different guild on screen is left as it is.
			if (_m_bOwn)
			{
				Refresh();
			}
		}

		private void OnClickEditAnn(GameObject _go)
		{
			OpenEditAnn();
		}

		private void OnClickSaveAnn(GameObject _go)
		{
			// Sends the input text; the shown announcement is not changed here but repaints when
			// UPDATE_GUILD_EXTERAL_ANN arrives.
			ALUGUICommon.setGameObjEnable(wnd.goEdit, false);
			WCGGSClientListener.instance.sendMesByLog(GCWriter_010_020_GuildExternalAnnouceUpdate.make_010_020_GuildExternalAnnouceUpdate(wnd.inputAnnounce.text));
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}
	}
}
