using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// Window prefab of the waiting circle (Win_Circle in ui/ui_plat of the platform resources).
    /// </summary>
    public class PGUIMonoCircle : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_plat"; }
        }

        public static string objName
        {
            get { return "Win_Circle"; }
        }
    }
}
