/*
 * Names the replay settlement prefab in ui/ui_game and holds its playback and quit buttons and the
 * win, lose and tip objects for the result.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoReplaySettlement : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_ReplaySettlement"; } }

		public Button btnPlayback;
		public Button btnQuit;
		public GameObject goLose;
		public GameObject goWin;
		public GameObject goTip;
	}
}
