/*
 * Holds the list of login platforms shown in the SDK login window.
 */
namespace SLGGame
{
    public partial class WCGPGUIWndSDKLogin
    {
        private WCGPGUIWndSDKLoginGrid _m_wSDKLoginGrid;
    }
}
