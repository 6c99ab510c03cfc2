/*
 * Prefab bindings for window Win_RechargeGiftBagDetails in ui/ui_game: a grid of reward entries,
 * close and buy buttons, and texts for time, price, diamond count, name and description.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoRechargeGiftBagDetails : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_RechargeGiftBagDetails"; } }

		public GuiMonoRechargeGiftBagDetailsGrid grid;
		public Button closeBtn;
		public Button buyBtn;
		public Text timeTxt;
		public Text priceTxt;
		public Text diamondNumTxt;
		public Text nameTxt;
		public Text desTxt;
	}
}
