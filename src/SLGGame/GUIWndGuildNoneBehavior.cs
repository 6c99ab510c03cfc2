/*
 * Runs the no-guild screen, which has a create tab and a join tab. Toggles or
 * OpenGuildNoneBehaviorWnd switch the tab, and _m_eTog records which one is active. While the
 * window is shown, it handles two messages. UPDATE_CREATE_GUILD_LANG carries the key of the
 * language picked for a new guild. GUILD_ENTER hands over to the guild window. Creating a guild
 * first checks the trimmed name and code with CheckCreateInput, then sends the create request.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// What a player without a guild does: create one (name, code and language, checked against the table's
	/// lengths) or look for one to join. Closing it goes back to the no-guild window.
	/// </summary>
	public class GUIWndGuildNoneBehavior : SLGBasicUIWnd<GUIWndGuildNoneBehavior, GUIMonoGuildNoneBehavior>
	{
		/// <summary>
		/// The tab the next show opens on; hiding does not reset it, so the window reopens on the
		/// last tab.
		/// </summary>
		private NoneGuildTogType _m_eTog = NoneGuildTogType.CreateGuild;
		private GUIWndSubGuildJoin _m_wJoin;
		/// <summary>
		/// Each UPDATE_CREATE_GUILD_LANG message replaces this key; OnClickCreate reads the
		/// language number back from the text after the last underscore.
		/// </summary>
		private string _m_sLangKey = GUIWndGuildLanguageSelection.LanguageKey(0);

		public GUIWndGuildNoneBehavior() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoGuildNoneBehavior.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGuildNoneBehavior.objName; }
		}

		protected override void _onWndInitDone()
		{
			if (null != wnd.monoSubGuildJoin)
			{
				_m_wJoin = new GUIWndSubGuildJoin(wnd.monoSubGuildJoin);
			}
			ALUGUICommon.combineBtnClick(wnd.btnCreate, OnClickCreate);
			ALUGUICommon.combineBtnClick(wnd.btnLanguage, OnClickLanguage);
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
			if (null != wnd.tgCreate)
			{
				// Only the toggle that turns on switches the tab; the toggle that turns off also
				// fires, with false, and is ignored.
				wnd.tgCreate.onValueChanged.AddListener(x => { if (x) _showTog(NoneGuildTogType.CreateGuild); });
			}
			if (null != wnd.tgJoin)
			{
				wnd.tgJoin.onValueChanged.AddListener(x => { if (x) _showTog(NoneGuildTogType.JoinGuild); });
			}
		}

		protected override void _onShowWnd()
		{
			// The handlers are registered on show and removed on hide, so they run only while the
			// window is open.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, OnUpdateLang);
			SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_ENTER, OnGuildEnter);
			ALUGUICommon.setLabelTxt(wnd.txtLanguage, SLGLanguageSqlite.instance.GetLanguage(_m_sLangKey));
			_showTog(_m_eTog);
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, OnUpdateLang);
			SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_ENTER, OnGuildEnter);
			if (null != _m_wJoin)
			{
				_m_wJoin.hideWnd();
			}
		}

		protected override void _onDiscard()
		{
			if (null != _m_wJoin)
			{
				_m_wJoin.discard();
				_m_wJoin = null;
			}
		}

		public void OpenGuildNoneBehaviorWnd(NoneGuildTogType _tog)
		{
			_m_eTog = _tog;
			// If the window is already open, the tab switches at once; otherwise _onShowWnd
			// applies the stored tab.
			if (isShow)
			{
				_showTog(_tog);
				return;
			}
			showWnd();
		}

		private void _showTog(NoneGuildTogType _tog)
		{
			_m_eTog = _tog;
			bool create = _tog == NoneGuildTogType.CreateGuild;
			ALUGUICommon.setGameObjEnable(wnd.goCreate, create);
			// Without the join sub-window, only the create panel is toggled.
			if (null == _m_wJoin)
			{
				return;
			}
			if (create)
			{
				_m_wJoin.hideWnd();
			}
			else
			{
				_m_wJoin.OpenWnd();
			}
		}

		/// <summary>The reason a name or code cannot be used, or null when both can.</summary>
		public static string CheckCreateInput(string _name, string _code)
		{
			RefData.General g = RefData.GeneralTable.Instance;
			// A null string counts as length 0, and spaces at either end are not counted: "  Ab "
			// has length 2.
			int nameLen = null == _name ? 0 : _name.Trim().Length;
			int codeLen = null == _code ? 0 : _code.Trim().Length;
			// Both bounds are inclusive. With a minimum of 3 and a maximum of 16, lengths 2 and 17
			// fail while 3 and 16 pass. The name is checked before the code.
			if (nameLen < g.GuildNameMin || nameLen > g.GuildNameMax)
			{
				return "GuildNameLImit";
			}
			if (codeLen < g.GuildCodeMin || codeLen > g.GuildCodeMax)
			{
				return "GuildCodeLImit";
			}
			return null;
		}

		private void OnClickCreate(GameObject _go)
		{
			string error = CheckCreateInput(wnd.inputName.text, wnd.inputCode.text);
			if (null != error)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(error));
				return;
			}
			int language;
			// Takes the number after the last underscore: "GuildLanguage_5" gives 5. If the text
			// does not parse, TryParse leaves 0.
			int.TryParse(_m_sLangKey.Substring(_m_sLangKey.LastIndexOf('_') + 1), out language);
			RefData.General g = RefData.GeneralTable.Instance;
			// Builds "frameMain:frameSub;colorMain:colorSub;iconMain:iconSub" from entry 0 of each
			// flag list; .Value needs each of those entries to be present.
			string flag = StringUtil.StringBuild(g.GuildFlagFrame(0).Value.MainId, ":", g.GuildFlagFrame(0).Value.SubId, ";",
				g.GuildFlagColor(0).Value.MainId, ":", g.GuildFlagColor(0).Value.SubId, ";", g.GuildFlagIcon(0).Value.MainId, ":", g.GuildFlagIcon(0).Value.SubId);
			// Sends the same trimmed texts that CheckCreateInput measured.
			WCGGSClientListener.instance.sendMesByLog(GCWriter_010_001_GuildCreate.make_010_001_GuildCreate(wnd.inputName.text.Trim(), wnd.inputCode.text.Trim(), flag, language));
		}

		private void OnClickLanguage(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndGuildLanguageSelection, GUIMonoGuildLanguageSelection>.instance.showWnd();
		}

		private void OnUpdateLang(object _obj)
		{
			// The payload must be a string key; the label is refreshed at once.
			_m_sLangKey = (string)_obj;
			ALUGUICommon.setLabelTxt(wnd.txtLanguage, SLGLanguageSqlite.instance.GetLanguage(_m_sLangKey));
		}

		/// <summary>The player is in a guild now: this window gives way to the guild window.</summary>
		private void OnGuildEnter(object _obj)
		{
			hideWnd();
			SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.OpenGuildWnd(GuildTogType.GuildInfo);
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
			SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.showWnd();
		}
	}
}
