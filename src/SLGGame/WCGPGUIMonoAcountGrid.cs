using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the local account list (Win_AccountGrid in ui/ui_plat of the platform resources):
    /// one item per account, and the account operation's button (another account).
    /// </summary>
    public class WCGPGUIMonoAcountGrid : _TALUGUIMonoGridWnd<WCGPGUIMonoAcountGridItem>
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_AccountGrid"; }
        }

        public Button btnAccountOp;
    }
}
