/*
 * Language picker window: its static asset names, the container of language entries and a close
 * button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildLanguageSelection : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildLanguageSelection"; } }

		public GUIMonoGuildLanguageContainer monoLanguageContainer;
		public Button btnClose;
	}
}
