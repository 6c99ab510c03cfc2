/*
 * Partial window class whose static assetPath and objName always return the asset path
 * "ui/ui_game" and the object name "Win_SoliderQuery".
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoTeamSoliderQuery : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }
        
        public static string objName
        {
            get { return "Win_SoliderQuery"; }
        }
        public GUIMonoTeamSoliderQuery()
        {
        }
    }
}
