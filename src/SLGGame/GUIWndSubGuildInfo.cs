/*
 * Fills the guild page from GuildMgr's current guild info and keeps it current. Showing registers
 * OnUpdate for seven guild messages and refreshes; hiding unregisters the same list. Each message
 * reruns the whole Refresh. The announcement editor starts closed on every show. Only presidents
 * and vices see the edit and manage buttons. Saving closes the editor and sends the typed text to
 * the server.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The guild page of the guild window: flag, name and code, level, members, prosperity, language, apply mode and
	/// the members' announcement (presidents and vices edit it); it follows GuildMgr while shown.
	/// </summary>
	public class GUIWndSubGuildInfo : _ATALBasicUISubWnd<GUIMonoSubGuildInfo>
	{
		/// <summary>
		/// Show and hide loop over this same array, so a message added here stays registered and
		/// unregistered in pairs.
		/// </summary>
		private static readonly SlgMsgType[] _g_updates = { SlgMsgType.UPDATE_GUILD_INTERAL_ANN, SlgMsgType.UPDATE_GUILD_EXTERAL_ANN, SlgMsgType.UPDATE_GUILD_PROSPERITY,
			SlgMsgType.UPDATE_GUILD_TITLE, SlgMsgType.UPDATE_GUILD_APPLY_MODE, SlgMsgType.UPDATE_GUILD_MEMBER_LIST, SlgMsgType.GUILD_ENTER };

		private GUIWndSubGuildFlag _m_wFlag;

		public GUIWndSubGuildInfo(GUIMonoSubGuildInfo _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
			if (null != wnd.monoFlag)
			{
				_m_wFlag = new GUIWndSubGuildFlag(wnd.monoFlag);
			}
			ALUGUICommon.combineBtnClick(wnd.btnEditAnn, OnClickEditAnn);
			ALUGUICommon.combineBtnClick(wnd.btnSaveAnn, OnClickSaveAnn);
			ALUGUICommon.combineBtnClick(wnd.btnManage, OnClickManage);
			ALUGUICommon.combineBtnClick(wnd.btnDonate, OnClickDonate);
			ALUGUICommon.combineBtnClick(wnd.btnDailyGoals, OnClickDailyGoals);
		}

		protected override void _onShowWnd()
		{
			for (int i = 0; i < _g_updates.Length; i++)
			{
				SlgMsgSend.RegisterMsg(_g_updates[i], OnUpdate);
			}
			// Any edit left open when the page was hidden is dropped on the next show.
			ALUGUICommon.setGameObjEnable(wnd.goEdit, false);
			Refresh();
		}

		protected override void _onHideWnd()
		{
			for (int i = 0; i < _g_updates.Length; i++)
			{
				SlgMsgSend.UnregisterMsg(_g_updates[i], OnUpdate);
			}
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
			if (null != _m_wFlag)
			{
				_m_wFlag.discard();
				_m_wFlag = null;
			}
		}

		private void OnUpdate(object _obj)
		{
			Refresh();
		}

		public void Refresh()
		{
			GuildMgr mgr = Singleton<GuildMgr>.instance;
			GuildInfo info = mgr.guildInfo;
			if (null != _m_wFlag)
			{
				_m_wFlag.showWnd();
				_m_wFlag.SetGuildFlag(info.flagInfo);
			}
			ALUGUICommon.setLabelTxt(wnd.txtGuildName, TransitionUtil.GetNameWithGuildCode(info.guildCode, info.guildName));
			ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", info.guildLevel));
			// Level 0 skips the table lookup and shows a cap of 0, e.g. "12/0". Otherwise the cap
			// is the Member column of that level's row, e.g. "12/30".
			int maxMember = info.guildLevel > 0 ? RefData.GuildLevelTable.GuildLevelsByKey(info.guildLevel).Member : 0;
			ALUGUICommon.setLabelTxt(wnd.txtMember, StringUtil.StringBuild(info.guildMember, "/", maxMember));
			ALUGUICommon.setLabelTxt(wnd.txtProsperity, info.guildProsperity);
			// An empty language key shows nothing instead of being looked up.
			ALUGUICommon.setLabelTxt(wnd.txtLanguage, string.IsNullOrEmpty(info.guildLang) ? string.Empty : SLGLanguageSqlite.instance.GetLanguage(info.guildLang));
			ALUGUICommon.setLabelTxt(wnd.txtApplyMode, mgr.GetGuildApplyModeStr(info.applyMode));
			ALUGUICommon.setLabelTxt(wnd.txtInternalAnnounce, info.guildInternalAnnouce ?? string.Empty);
			// These buttons are re-evaluated on every refresh, so an UPDATE_GUILD_TITLE message
			// shows or hides them.
			ALUGUICommon.setGameObjEnable(wnd.btnEditAnn, mgr.IsPresidentAndVice());
			ALUGUICommon.setGameObjEnable(wnd.btnManage, mgr.IsPresidentAndVice());
		}

		/// <summary>Opens the editor of the members' announcement, for presidents and vices.</summary>
		public void OpenEditAnn()
		{
			// The rank is checked again because this method is public and can be called without
			// the button.
			if (!Singleton<GuildMgr>.instance.IsPresidentAndVice())
			{
				return;
			}
			// The editor starts from the current announcement; a null announcement shows as empty.
			ALUGUICommon.setLabelTxt(wnd.inputAnnounce, Singleton<GuildMgr>.instance.guildInfo.guildInternalAnnouce ?? string.Empty);
			ALUGUICommon.setGameObjEnable(wnd.goEdit, true);
		}

		private void OnClickEditAnn(GameObject _go)
		{
			OpenEditAnn();
		}

		private void OnClickSaveAnn(GameObject _go)
		{
			// The announcement label is not changed here. It changes only through Refresh, e.g.
			// when UPDATE_GUILD_INTERAL_ANN arrives.
			ALUGUICommon.setGameObjEnable(wnd.goEdit, false);
			WCGGSClientListener.instance.sendMesByLog(GCWriter_010_021_GuildInternalAnnouceUpdate.make_010_021_GuildInternalAnnouceUpdate(wnd.inputAnnounce.text));
		}

		private void OnClickManage(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>.instance.OpenManageWnd();
		}

		private void OnClickDonate(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>.instance.showWnd();
		}

		private void OnClickDailyGoals(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndGuildDailyGoals, GUIMonoGuildDailyGoals>.instance.showWnd();
		}
	}
}
