/*
 * Window class whose static assetPath and objName return the asset path "ui/ui_game" and the
 * object name "Win_SiegeEquipment".
 */
using GarvaFen;


namespace SLGGame
{
    public class GUIMonoSiegeEquipment : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_SiegeEquipment"; }
        }
        public GUIMonoSiegeEquipment()
        {
        }
    }
}
