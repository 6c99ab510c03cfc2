/*
 * Gift detail window, Win_GiftDetailInfo under ui/ui_game: a title, a close button and an item
 * receive grid.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGiftDetailInfo : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GiftDetailInfo"; } }

		public GUIMonoItemReceiveGrid itemRecGrid;
		public Button btnClose;
		public Text txtTitle;
	}
}
