/*
 * Prefab bindings for window Win_SoliderManage in ui/ui_game: a close button and an item template.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoSoliderManage : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_SoliderManage"; } }
		public Button btnClose;
		public GUIMonoSoliderSelectItem itemTemplate;
	}
}
