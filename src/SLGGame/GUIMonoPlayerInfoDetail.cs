/*
 * Player detail window: a close button and texts for name, id, level, VIP, power and guild.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_PlayerInfoDetail, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoPlayerInfoDetail : _AALBasicUIWndMono
	{
		/// <summary>
		/// Static pair with objName, readable through the type alone.
		/// </summary>
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_PlayerInfoDetail"; }
		}

		public Button btnClose;
		public Text txtName;
		public Text txtId;
		public Text txtLevel;
		public Text txtVip;
		public Text txtPower;
		public Text txtGuild;
	}
}
