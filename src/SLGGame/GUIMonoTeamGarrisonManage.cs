/*
 * Partial window class whose static assetPath and objName return the asset path "ui/ui_game" and
 * the object name "Win_TeamGarrisonManage".
 */
using GarvaFen;


namespace SLGGame
{
    public partial class GUIMonoTeamGarrisonManage : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_TeamGarrisonManage"; }
        }
        public GUIMonoTeamGarrisonManage()
        {
        }
    }
}
