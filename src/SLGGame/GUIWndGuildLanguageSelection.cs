using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Picks a guild language. A guild member (a leader, from guild management) changes the guild's language on
	/// the server; a player without a guild picks it for a new guild or a search (UPDATE_CREATE_GUILD_LANG with
	/// the language key "GuildLanguage_N").
	/// </summary>
	public class GUIWndGuildLanguageSelection : SLGBasicUIWnd<GUIWndGuildLanguageSelection, GUIMonoGuildLanguageSelection>
	{
		private GUIWndGuildLanguageContainer _m_wContainer;

		public GUIWndGuildLanguageSelection() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoGuildLanguageSelection.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGuildLanguageSelection.objName; }
		}

		public static string LanguageKey(int _language)
		{
			return StringUtil.StringBuild("GuildLanguage_", _language);
		}

		protected override void _onWndInitDone()
		{
			if (null != wnd.monoLanguageContainer)
			{
				_m_wContainer = new GUIWndGuildLanguageContainer(wnd.monoLanguageContainer);
			}
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			if (null == _m_wContainer)
			{
				return;
			}
			List<int> languages = new List<int>();
			foreach (EWCGLanguage language in Enum.GetValues(typeof(EWCGLanguage)))
			{
				if (language != EWCGLanguage.NONE)
				{
					languages.Add((int)language);
				}
			}
			_m_wContainer.showWnd();
			_m_wContainer.SetLanguages(languages, OnSelect);
		}

		protected override void _onDiscard()
		{
			if (null != _m_wContainer)
			{
				_m_wContainer.discard();
				_m_wContainer = null;
			}
		}

		private void OnSelect(int _language)
		{
			hideWnd();
			if (Singleton<GuildMgr>.instance.IsGuildMember())
			{
				WCGGSClientListener.instance.sendMesByLog(GCWriter_010_026_GuildLangUpdate.make_010_026_GuildLangUpdate(_language));
				return;
			}
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, LanguageKey(_language));
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}
	}
}
