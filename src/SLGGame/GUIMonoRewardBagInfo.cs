/*
 * Names the reward bag info prefab in ui/ui_game and holds its close button and its box id and
 * reward labels.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoRewardBagInfo : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_RewardBagInfo"; } }
		public Button btnClose;
		public Text txtBoxId;
		public Text txtReward;
	}
}
