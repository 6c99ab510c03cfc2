/*
 * Level-up window: only its static asset names and a close button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoPlayerLevelUp : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_PlayerLevelUp"; } }
		public Button btnClose;
	}
}
