/*
 * Guide chapter window: static asset names, a close button, a chapter text and a progress text.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_NoviceGuideChapter, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoNoviceGuideChapter : _AALBasicUIWndMono
	{
		/// <summary>
		/// Static, so readable through the type without an instance.
		/// </summary>
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_NoviceGuideChapter"; }
		}

		public Button btnClose;
		public Text txtChapter;
		public Text txtProgress;
	}
}
