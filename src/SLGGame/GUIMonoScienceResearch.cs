/*
 * Names the science research prefab in ui/ui_game and holds its name label and close button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoScienceResearch : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_ScienceResearch"; } }
		public Text txtName;
		public Button btnClose;
	}
}
