/*
 * Shared confirm dialog, Win_GeneralConfirm under ui/ui_game: a content text, sure and cancel
 * buttons with their own labels, and a close button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGeneralConfirm : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GeneralConfirm"; } }

		public Text txtContent;
		public Button btnSure;
		public Button btnCancel;
		public Button btnClose;
		public Text txtSure;
		public Text txtCancel;
	}
}
