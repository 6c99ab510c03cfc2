/*
 * Info window for one leaderboard entry, with no logic: static asset names, a player image, a
 * guild flag, close and send buttons, the objects goPlayer and goGuild, six player texts from name
 * to guild, and seven guild texts from name to announcement.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoLeaderBoardInfo : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_LeaderBoardInfo"; } }

		public Image imgPlayer;
		public GUIMonoSubGuildFlag monoFlag;
		public Button btnClose;
		public Button btnSend;
		public GameObject goPlayer;
		public GameObject goGuild;
		public Text txtPlayerName;
		public Text txtPlayerLv;
		public Text txtPlayerVipLv;
		public Text txtPlayerPower;
		public Text txtPlayerTitle;
		public Text txtPlayerGuild;
		public Text txtGuildName;
		public Text txtGuildLeader;
		public Text txtGuildCity;
		public Text txtGuildMember;
		public Text txtGuildLv;
		public Text txtGuildModel;
		public Text txtGuildAnnounce;
	}
}
