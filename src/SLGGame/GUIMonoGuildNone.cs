/*
 * Holds the no-guild window's static asset names, create, join and close buttons, the objects
 * goBtn and goText, and a join time-limit text.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildNone : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildNone"; } }

		public Button btnCreateGuild;
		public Button btnJoinGuild;
		public Button btnClose;
		public GameObject goBtn;
		public GameObject goText;
		public Text txtTimeLimitJoin;
	}
}
