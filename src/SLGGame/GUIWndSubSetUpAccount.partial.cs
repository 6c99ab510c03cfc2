/*
 * The account setup page keeps two sprite wrappers, appIcon and bindIcon.
 */
namespace SLGGame
{
    public partial class GUIWndSubSetUpAccount
    {
        private WCGPGuiWndSprite appIcon;
        private WCGPGuiWndSprite bindIcon;
    }
}
