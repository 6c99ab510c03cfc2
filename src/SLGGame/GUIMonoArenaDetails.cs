/*
 * References for the arena battle details window, Win_ArenaDetails under ui/ui_game. It holds one
 * hero detail item list for each side, the two player names and results, and three toggles.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoArenaDetails : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_ArenaDetails"; } }

		public List<GUIMonoArenaHeroDetailsItem> MyArenaHeroDetailsItem;
		public List<GUIMonoArenaHeroDetailsItem> EnemyArenaHeroDetailsItem;
		public Button btnClosed;
		public Toggle btnCure;
		public Toggle btnOutput;
		public Toggle btnSufferinjury;
		public Text txtEnemyPlayerName;
		public Text txtMyPlayerName;
		public Text txtMyResult;
		public Text txtEnemyResult;
	}
}
