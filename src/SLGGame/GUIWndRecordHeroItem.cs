/*
 * Fills one hero slot of a report team. The sprite wrapper is made at init only when the mono and
 * its image exist, so every icon call checks it for null. Initialize sets the portrait and level
 * and shows the hero object. Recover drops the texture, clears the level and hides the object.
 * Discard releases the wrapper.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>One hero slot of a battle report team: the hero's portrait and level, empty when the slot has none.</summary>
	public class GUIWndRecordHeroItem : _ATALBasicUISubWnd<GUIMonoRecordHeroItem>
	{
		private WCGGuiWndSprite _m_wIcon;

		public GUIWndRecordHeroItem(GUIMonoRecordHeroItem _wnd) : base(_wnd)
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

		/// <summary>Empties the slot.</summary>
		public void Recover()
		{
			if (null != _m_wIcon)
			{
				_m_wIcon.discardTexture();
			}
			ALUGUICommon.setLabelTxt(wnd.txtLevel, string.Empty);
			ALUGUICommon.setGameObjEnable(wnd.goHero, false);
		}

		public void Initialize(Actor _hero, SLGBattle.HeroServerData _data)
		{
			if (null != _m_wIcon && _hero.Icon.HasValue)
			{
				// With no icon in the hero row, the previous texture stays, so call Recover before
				// reusing a slot.
				_m_wIcon.setTexture(_hero.Icon.Value.MainId, _hero.Icon.Value.SubId);
			}
			// The level comes from the server data; level 12 shows "Lv.12".
			ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", _data.Level));
			ALUGUICommon.setGameObjEnable(wnd.goHero, true);
		}
	}
}
