/*
 * Fills a troop line from the actor table. SetSoilderInfo takes the troop's actor id and a count,
 * and sets the icon, the localized name and the number. The sprite wrapper is made at init without
 * a null check, so the mono must have an image. Reset drops the texture and discard releases the
 * wrapper.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// One troop line of a battle report: the troop's icon and name and how many died or were wounded.
    /// </summary>
    public class GUIWndSoliderDieItem : _ATALBasicUISubWnd<GUIMonoSoliderDieItem>
    {
        private WCGGuiWndSprite _m_wIcon;

        public GUIWndSoliderDieItem(GUIMonoSoliderDieItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            _m_wIcon.discard();
        }

        public void SetSoilderInfo(int _soliderId, int _num)
        {
            Actor actor = ActorTable.ActorsByKey(_soliderId);
            // Icon.Value is read directly, so the actor row must have an icon.
            _m_wIcon.setTexture(actor.Icon.Value.MainId, actor.Icon.Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(actor.Name));
            ALUGUICommon.setLabelTxt(wnd.txtNum, _num);
        }
    }
}
