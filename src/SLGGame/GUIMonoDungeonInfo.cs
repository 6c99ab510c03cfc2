/*
 * Dungeon info window, Win_DungeonInfo under ui/ui_game, with name and level number texts and a
 * close button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoDungeonInfo : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_DungeonInfo"; } }
		public Text txtName;
		public Text txtLevelNum;
		public Button btnClose;
	}
}
