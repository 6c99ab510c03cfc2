/*
 * Names the tip message prefab and holds the label for its text and a close button.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_TipMessage, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoTipMessage : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_TipMessage"; }
		}

		public Text txtInfo;
		public Button btnClose;
	}
}
