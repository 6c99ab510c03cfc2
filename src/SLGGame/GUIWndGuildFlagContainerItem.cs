/*
 * Shows one flag option's texture and reports its main and sub ids through _m_dClickItemDelegate
 * when its toggle turns on. SetGuildFlagIcon stores the ids, sets the texture and shows the item.
 * SetTgGroup puts its toggle in the editor's group, and RefreshSelect selects it from code.
 */
using System;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// One option of the flag editor (a frame, a colour or an icon); picking it tells the delegate its texture ids.
	/// </summary>
	public class GUIWndGuildFlagContainerItem : _ATALBasicUISubWnd<GUIMonoGuildFlagContainerItem>
	{
		/// <summary>
		/// Set by the owner and cleared on discard; while null, a pick reports nothing.
		/// </summary>
		public Action<int, int> _m_dClickItemDelegate;
		private WCGGuiWndSprite _m_wIcon;
		private int _m_iMainId;
		private int _m_iSubId;

		public GUIWndGuildFlagContainerItem(GUIMonoGuildFlagContainerItem _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
			if (null != wnd.imgIcon)
			{
				_m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
			}
			if (null != wnd.tgSelect)
			{
				wnd.tgSelect.onValueChanged.AddListener(_onSelect);
			}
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
			if (null != _m_wIcon)
			{
				_m_wIcon.discard();
				_m_wIcon = null;
			}
			_m_dClickItemDelegate = null;
		}

		public void SetGuildFlagIcon(int _mainId, int _subId)
		{
			_m_iMainId = _mainId;
			_m_iSubId = _subId;
			if (null != _m_wIcon)
			{
				_m_wIcon.setTexture(_mainId, _subId);
			}
			showWnd();
		}

		public void SetTgGroup(ToggleGroup _group)
		{
			if (null != wnd.tgSelect)
			{
				wnd.tgSelect.group = _group;
			}
		}

		/// <summary>Picks this option as a tap would.</summary>
		public void RefreshSelect()
		{
			// Turning the toggle on fires onValueChanged, which calls _onSelect, so returning
			// avoids a second report; a toggle that is already on fires no event, so the pick is
			// reported directly below.
			if (null != wnd.tgSelect && !wnd.tgSelect.isOn)
			{
				wnd.tgSelect.isOn = true;
				return;
			}
			_onSelect(true);
		}

		private void _onSelect(bool _isOn)
		{
			// A toggle turning off reports nothing.
			if (_isOn && null != _m_dClickItemDelegate)
			{
				_m_dClickItemDelegate(_m_iMainId, _m_iSubId);
			}
		}
	}
}
