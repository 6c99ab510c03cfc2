/*
 * Item use window: static asset names, an items text and a close button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoItemUse : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_ItemUse"; } }
		public Text txtItems;
		public Button btnClose;
	}
}
