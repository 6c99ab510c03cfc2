/*
 * Keeps a reusable list of language rows for the language picker. Rows are made on demand by
 * addItemWnd, filled by SetLanguages and discarded together. Every row reports its language
 * through the same callback.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	/// <summary>The languages a guild can speak, a row each.</summary>
	public class GUIWndGuildLanguageContainer : _ATALUGUISubWndBasicContainer<GUIMonoGuildLanguageItem, GUIMonoGuildLanguageContainer, GUIWndGuildLanguageItem>
	{
		public GUIWndGuildLanguageContainer(GUIMonoGuildLanguageContainer _wnd) : base(_wnd)
		{
		}

		protected override GUIWndGuildLanguageItem _createItemWnd(GUIMonoGuildLanguageItem _itemMono)
		{
			return new GUIWndGuildLanguageItem(_itemMono);
		}

		protected override void _onWndInitDone()
		{
			// Starts empty; SetLanguages grows it to the number of languages it is given.
			_m_lItemWndList = new List<GUIWndGuildLanguageItem>();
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
			for (int i = 0; i < _m_lItemWndList.Count; i++)
			{
				_m_lItemWndList[i].discard();
			}
			_m_lItemWndList.Clear();
		}

		/// <summary>Fills the list once, a row per language, each telling _onSelect its language.</summary>
		public void SetLanguages(IList<int> _languages, Action<int> _onSelect)
		{
			// The list only grows: with 4 rows and 6 languages two rows are added, and with 6 rows
			// and 4 languages none are. A null from addItemWnd leaves the whole method, so no row
			// is filled on that call.
			for (int i = _m_lItemWndList.Count; i < _languages.Count; i++)
			{
				GUIWndGuildLanguageItem item = addItemWnd();
				if (null == item)
				{
					return;
				}
				_m_lItemWndList.Add(item);
			}
			for (int i = 0; i < _m_lItemWndList.Count; i++)
			{
				_m_lItemWndList[i].onSelect = _onSelect;
				if (i < _languages.Count)
				{
					_m_lItemWndList[i].SetLanguage(_languages[i]);
					_m_lItemWndList[i].showWnd();
				}
				else
				{
					// Surplus rows stay in the list but are hidden, so a later, longer call can
					// reuse them.
					_m_lItemWndList[i].hideWnd();
				}
			}
		}
	}
}
