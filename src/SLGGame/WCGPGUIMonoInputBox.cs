using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the input box (Win_InputBox in ui/ui_plat of the platform resources).
    /// </summary>
    public class WCGPGUIMonoInputBox : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_InputBox"; }
        }

        public Text txtTip;
        public InputField inputField;
        public Button btnConfirm;
        public Text txtConfirm;
    }
}
