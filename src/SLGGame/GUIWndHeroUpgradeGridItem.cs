/*
 * Shows one hero's experience gain: the hero's portrait and the gained amount as "+N".
 */
using GarvaFen;
using GC2GS;

namespace SLGGame
{
	/// <summary>
	/// One hero's experience from a won level: the hero's icon and the experience gained.
	/// </summary>
	public class GUIWndHeroUpgradeGridItem : _ATALUGUIBasicGridItemWnd<GUIMonoHeroUpgradeGridItem>
	{
		private WCGGuiWndSprite _m_Icon;

		public GUIWndHeroUpgradeGridItem(GUIMonoHeroUpgradeGridItem _wnd) : base(_wnd)
		{
		}

		public void SetInfo(GC2GS_ActorExp _exp)
		{
			RefData.Actor actor = RefData.ActorTable.ActorsByKey(_exp.getActorId());
			// Expects the actor to have an icon and the sprite wrapper to exist, which means
			// _onWndInitDone has run.
			_m_Icon.setTexture(actor.Icon.Value.MainId, actor.Icon.Value.SubId);
			// A gain of 120 shows as "+120".
			ALUGUICommon.setLabelTxt(wnd.txtExp, "+" + _exp.getExp());
		}

		protected override void _onWndInitDone()
		{
			// Created once here and reused by every SetInfo call.
			_m_Icon = new WCGGuiWndSprite(wnd.imgHeroIcon);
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
			_m_Icon.discard();
		}
	}
}
