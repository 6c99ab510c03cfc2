using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>A hero of the hero list; selecting it opens the hero details.</summary>
    public class GUIWndHeroGridItem : _ATALBasicUISubWnd<GUIMonoHeroGridItem>
    {

        public GUIWndHeroGridItem(GUIMonoHeroGridItem _wnd) : base(_wnd)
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
        }

        private void OnClickSelect(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.OpenWnd();
        }
    }
}
