/*
 * Leaderboard window references: a grid of entries, a detail panel, a close button, seven toggles
 * for player, guild and ranking kinds, the holder objects goPlayerToggle and goGuildToggle, and a
 * value tip text.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoLeaderBoard : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_LeaderBoard"; } }

		public GUIMonoLeaderBoardGrid LeaderBoardGridMono;
		public GUIMonoLeaderBoardDetail LeaderBoardDetail;
		public Button btnClose;
		public Toggle tgPerson;
		public Toggle tgGuild;
		public Toggle tgTopPower;
		public Toggle tgRank;
		public Toggle tgDonate;
		public Toggle tgGuildPower;
		public Toggle tgGuildForce;
		public GameObject goPlayerToggle;
		public GameObject goGuildToggle;
		public Text txtValueTip;
	}
}
