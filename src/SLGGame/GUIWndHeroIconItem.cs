/*
 * Draws a hero head. It sets the portrait from the actor table, chooses the quality frame from the
 * hero's quality, shows the level as "Lv.N" and switches on the first stars up to the star level.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>A hero's head: portrait, quality frame, level and stars.</summary>
	public class GUIWndHeroIconItem : _ATALBasicUISubWnd<GUIMonoHeroIconItem>
	{
		private WCGGuiWndSprite _m_wIcon;
		private WCGGuiWndSprite _m_wFrame;

		public GUIWndHeroIconItem(GUIMonoHeroIconItem _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
			// A wrapper is made only for an image that is present; SetItemInfo skips any part
			// whose wrapper is null.
			_m_wIcon = null == wnd.imgIcon ? null : new WCGGuiWndSprite(wnd.imgIcon);
			_m_wFrame = null == wnd.imgFrame ? null : new WCGGuiWndSprite(wnd.imgFrame);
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
			}
			if (null != _m_wFrame)
			{
				_m_wFrame.discard();
			}
			// Clears both references after discarding, so a second discard does nothing.
			_m_wIcon = _m_wFrame = null;
		}

		public void SetItemInfo(int _heroId, int _level, int _starLevel)
		{
			Actor actor = ActorTable.ActorsByKey(_heroId);
			// An actor without an icon leaves the previous portrait in place.
			if (null != _m_wIcon && actor.Icon.HasValue)
			{
				_m_wIcon.setTexture(actor.Icon.Value.MainId, actor.Icon.Value.SubId);
			}
			if (null != _m_wFrame)
			{
				// The frame texture depends only on the actor's HeroQuality.
				StructGuildFlag frame = StringUtil.GetHeroFrameTexture(actor.HeroQuality);
				_m_wFrame.setTexture(frame.MainId, frame.SubId);
			}
			// A level of 12 shows as "Lv.12".
			ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild("Lv.", _level));
			if (null != wnd.goStars)
			{
				for (int i = 0; i < wnd.goStars.Count; i++)
				{
					// With 5 star objects and _starLevel 3, stars 0 to 2 are on and stars 3 and 4
					// are off; a star level of 0 or below turns all of them off.
					ALUGUICommon.setGameObjEnable(wnd.goStars[i], i < _starLevel);
				}
			}
		}
	}
}
