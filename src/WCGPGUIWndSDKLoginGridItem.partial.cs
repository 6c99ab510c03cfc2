public partial class WCGPGUIWndSDKLoginGridItem
{
    /// <summary>
    /// Sets and drops the icon texture on this item's image.
    /// </summary>
    private WCGPGuiWndSprite _m_wLoginIcon;
    private EWCGAppLoginPlatformType _m_eLoginType;
}
