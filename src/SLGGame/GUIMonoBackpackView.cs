/*
 * Backpack view window, Win_BackpackView under ui/ui_game, holding the backpack grid and a close
 * button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBackpackView : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_BackpackView"; } }

		public GUIMonoBackpackGrid backpackGrid;
		public Button btnClose;
	}
}
