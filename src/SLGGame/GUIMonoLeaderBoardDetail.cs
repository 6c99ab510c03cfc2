/*
 * Leaderboard detail panel: player image, guild flag, go-to button, rank text, player and guild
 * objects, and texts for tip, name, level and the guild's name, level and rank.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoLeaderBoardDetail : _AALBasicUIWndMono
	{
		public Image imgPlayer;
		public GUIMonoSubGuildFlag monoGuildFlag;
		public Button btnGoTo;
		public Text txtRank;
		public GameObject goPlayer;
		public GameObject goGuild;
		public Text txtTip;
		public Text txtName;
		public Text txtLevel;
		public Text txtGuildName;
		public Text txtGuildLevel;
		public Text txtGuildRank;
	}
}
