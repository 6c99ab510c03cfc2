/*
 * Binds the Win_Blood prefab in ui/ui_game to its blood bar and hurt-tip text.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class WCGGGUIMonoBlood : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_Blood"; } }

		public WCGGGUIMonoBloodBar bloodBar;
		public Text txtHurtTip;
	}
}
