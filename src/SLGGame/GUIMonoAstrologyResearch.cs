/*
 * Astrology research window, Win_AstrologyResearch under ui/ui_game, with a name text and a close
 * button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoAstrologyResearch : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_AstrologyResearch"; } }
		public Text txtName;
		public Button btnClose;
	}
}
