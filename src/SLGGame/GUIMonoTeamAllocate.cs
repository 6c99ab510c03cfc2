/*
 * Partial window class whose static assetPath and objName return the asset path "ui/ui_game" and
 * the object name "Win_TeamAllocate".
 */
using GarvaFen;
using UnityEngine;
namespace SLGGame
{
    public partial class GUIMonoTeamAllocate : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_TeamAllocate"; }
        }
        public GUIMonoTeamAllocate()
        {
        }
    }
}
