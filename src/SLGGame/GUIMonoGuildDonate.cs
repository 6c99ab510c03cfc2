/*
 * Holds references to the guild donation window's widgets and declares no behaviour of its own: a
 * close button, then two parallel sets, normal and advanced, each with a donate button and five
 * text fields.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildDonate : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildDonate"; } }

		public Button btnClose;
		public Button btnNormalDonate;
		public Button btnAdvancedDonate;
		public Text txtNormalGuildExp;
		public Text txtNormalProsperity;
		public Text txtNormalCurrency;
		public Text txtNormalDonate;
		public Text txtNormalCostGold;
		public Text txtAdvancedGuildExp;
		public Text txtAdvancedProsperity;
		public Text txtAdvancedCurrency;
		public Text txtAdvancedDonate;
		public Text txtAdvancedCostGold;
	}
}
