/*
 * A single language row that shows the localized name for its language number and passes that
 * number to the owner's callback when pressed.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>One language of the guild language list.</summary>
	public class GUIWndGuildLanguageItem : _ATALBasicUISubWnd<GUIMonoGuildLanguageItem>
	{
		public Action<int> onSelect;
		private int _m_iLanguage;

		public GUIWndGuildLanguageItem(GUIMonoGuildLanguageItem _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickSelect);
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
			// Drops the owner's callback, so a later click calls nothing.
			onSelect = null;
		}

		public void SetLanguage(int _language)
		{
			_m_iLanguage = _language;
			// Shows the text stored under the "GuildLanguage_N" key built from the number.
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(GUIWndGuildLanguageSelection.LanguageKey(_language)));
		}

		private void OnClickSelect(GameObject _go)
		{
			if (null != onSelect)
			{
				onSelect(_m_iLanguage);
			}
		}
	}
}
