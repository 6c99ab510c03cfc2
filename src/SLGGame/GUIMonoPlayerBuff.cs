/*
 * Buff window references: a close button and texts for the shield time and war fever time.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_PlayerBuff, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoPlayerBuff : _AALBasicUIWndMono
	{
		/// <summary>
		/// Static, so readable without an instance.
		/// </summary>
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_PlayerBuff"; }
		}

		public Button btnClose;
		public Text txtShieldTime;
		public Text txtWarFeverTime;
	}
}
