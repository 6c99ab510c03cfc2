/*
 * Chapter reward window: static asset names, a close button and a chapter text.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoNoviceGuideChapterReward : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_NoviceGuideChapterReward"; } }
		public Button btnClose;
		public Text txtChapter;
	}
}
