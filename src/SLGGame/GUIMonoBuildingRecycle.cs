/*
 * Building recycle window, Win_BuildingRecycle under ui/ui_game, with a title text and a close
 * button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBuildingRecycle : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_BuildingRecycle"; } }
		public Text txtTitle;
		public Button btnClose;
	}
}
