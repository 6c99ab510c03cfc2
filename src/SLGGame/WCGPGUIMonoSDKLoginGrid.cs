using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// The SDK login window's list; each login platform is a copy of its item.
    /// </summary>
    public class WCGPGUIMonoSDKLoginGrid : _TALUGUIMonoContainerWnd<WCGPGUIMonoSDKLoginGridItem>
    {
    }
}
