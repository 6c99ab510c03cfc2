/*
 * Holds the app change window's state: a flag and three sprite wrappers for one Google icon and
 * two app icons.
 */
namespace SLGGame
{
    public partial class GuiWndAppChange
    {
        private bool isUserChange;
        private WCGPGuiWndSprite googleIcon;
        private WCGPGuiWndSprite appIcon1;
        private WCGPGuiWndSprite appIcon2;
    }
}
