/*
 * Skill window: static asset names, a name text and a close button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoPlayerSKill : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_PlayerSKill"; } }
		public Text txtName;
		public Button btnClose;
	}
}
