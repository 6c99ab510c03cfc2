namespace SLGGame
{
    /// <summary>
    /// Account binding windows around the SDK bind requests.
    /// </summary>
    public class SLGSDKBindMgr
    {
        /// <summary>
        /// Closes the guest bind window before the bind request goes out.
        /// </summary>
        public void closeGuestBindWnd()
        {
            SLGBasicUIWnd<GuiWndAppBinding, GuiMonoAppBinding>.instance.hideWnd();
        }
    }
}
