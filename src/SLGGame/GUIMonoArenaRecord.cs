/*
 * Arena record window references, Win_ArenaRecord under ui/ui_game: a close button and the grid
 * that lists the record entries.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoArenaRecord : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_ArenaRecord"; } }

		public Button closeBtn;
		public GUIMonoArenaRecordGrid recordGrid;
	}
}
