/*
 * Arena window references, loaded as Win_Arena from ui/ui_game: its rank grid and its close
 * button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoArena : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_Arena"; } }
		public GUIMonoArenaRankGrid rankGrid;
		public Button btnClose;
	}
}
