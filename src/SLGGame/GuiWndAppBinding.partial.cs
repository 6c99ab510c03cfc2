/*
 * Holds a binding flag and the two app icon sprite wrappers for this window.
 */
namespace SLGGame
{
    public partial class GuiWndAppBinding
    {
        private bool isBinding;
        private WCGPGuiWndSprite appIcon1;
        private WCGPGuiWndSprite appIcon2;
    }
}
