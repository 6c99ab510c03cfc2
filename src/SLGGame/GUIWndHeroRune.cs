/*
 * The hero details rune page. Its only job is to build the rune view from its mono once and expose
 * it; its show and hide hooks do nothing.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>The rune page of the hero details.</summary>
    public class GUIWndHeroRune : _ATALBasicUISubWnd<GUIMonoHeroRune>
    {
        public GUIWndRuneView RuneView { get; private set; }

        public GUIWndHeroRune(GUIMonoHeroRune _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            // Created when the window is initialized; it is null before that.
            RuneView = new GUIWndRuneView(wnd.monoRuneView);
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
    }
}
