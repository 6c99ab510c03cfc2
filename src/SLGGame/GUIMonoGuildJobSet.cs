/*
 * Holds the job window's static asset names, a name text, a job text and a close button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildJobSet : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildJobSet"; } }
		public Text txtName;
		public Text txtJob;
		public Button btnClose;
	}
}
