/*
 * Prefab bindings for window Win_SpeedUpItemUse in ui/ui_game: an item display, a quantity slider
 * with minus and add buttons, a speed button, and texts for counts and time.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoSpeedUpItemUse : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_SpeedUpItemUse"; } }

		public GUIMonoBackpackItem item;
		public Button closeBtn;
		public Button minusBtn;
		public Button addBtn;
		public Button speedBtn;
		public Slider numSlider;
		public Text freeDes;
		public Text totalNum;
		public Text currentNum;
		public Text upgradeTime;
	}
}
