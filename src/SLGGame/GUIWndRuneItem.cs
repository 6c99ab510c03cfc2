/*
 * Wraps one rune slot mono. At init it binds the slot's select object, so a click opens the rune
 * activation window through that window's parameterless OpenWnd. The slot holds no rune data, so
 * every slot opens the same window.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>A rune slot of a hero; selecting it opens the rune activation.</summary>
    public class GUIWndRuneItem : _ATALBasicUISubWnd<GUIMonoRuneItem>
    {

        public GUIWndRuneItem(GUIMonoRuneItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.goSelect, OnClickSelect);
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
            SLGBasicUIWnd<GUIWndRuneActive, GUIMonoRuneActive>.instance.OpenWnd();
        }
    }
}
