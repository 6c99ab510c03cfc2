/*
 * Prefab bindings for window Win_RechargeGift in ui/ui_game: a click target object, the grid of
 * gift entries and a close button.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoRechargeGift : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_RechargeGift"; } }

		public GameObject clickGo;
		public GuiMonoRechargeGiftGrid grid;
		public Button closeBtn;
	}
}
