/*
 * Shows one halo row. It sets the halo's icon when the halo has one, greys the icon and hides the
 * owned mark when the team's halo list lacks the halo's id, and can show or hide the localized
 * halo name.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>One halo of the halo list: its icon (grey when the team lacks it) and, when asked, its name.</summary>
	public class GUIWndHaloItem : _ATALUGUIBasicGridItemWnd<GUIMonoHaloItem>
	{
		private WCGGuiWndSprite _m_wIcon;

		public GUIWndHaloItem(GUIMonoHaloItem _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null != wnd && null != wnd.imgIcon)
			{
				_m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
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
		}

		public void InitializeInfo(HaloDoc _halo, List<int> _teamHalos, bool _showName)
		{
			// A null team list counts as not owned.
			bool owned = null != _teamHalos && _teamHalos.Contains(_halo.Id);
			// A halo without an icon keeps whatever texture the reused row showed before.
			if (null != _m_wIcon && _halo.HaloIcon.HasValue)
			{
				_m_wIcon.setTexture(_halo.HaloIcon.Value.MainId, _halo.HaloIcon.Value.SubId);
			}
			// The grey state is set both ways on every call, because a reused row may still carry
			// the previous halo's state.
			if (owned)
			{
				SLGGameCommonInfo.disgrayImage(wnd.imgIcon);
			}
			else
			{
				SLGGameCommonInfo.grayImage(wnd.imgIcon);
			}
			ALUGUICommon.setGameObjEnable(wnd.goOwned, owned);
			// The name text is set even when hidden.
			ALUGUICommon.setGameObjEnable(wnd.txtName, _showName);
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(_halo.HaloName));
		}
	}
}
