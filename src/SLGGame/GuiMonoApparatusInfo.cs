/*
 * Prefab bindings for window Win_ApparatusInfo in ui/ui_game: a name text, a level text and a
 * close button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoApparatusInfo : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_ApparatusInfo"; } }
		public Text txtName;
		public Text txtLevel;
		public Button btnClose;
	}
}
