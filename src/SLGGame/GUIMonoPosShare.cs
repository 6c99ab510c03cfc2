/*
 * Position share window: static asset names, a close button, a position text and a name text.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoPosShare : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_PosShare"; } }
		public Button btnClose;
		public Text txtPos;
		public Text txtName;
	}
}
