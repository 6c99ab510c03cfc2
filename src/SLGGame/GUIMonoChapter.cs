/*
 * Chapter window, Win_Chapter under ui/ui_game: a close button and the template for the level
 * items.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoChapter : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_Chapter"; } }

		public Button btnClose;
		public GUIMonoChapterLevelItem itemTemplate;
	}
}
