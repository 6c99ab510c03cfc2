/*
 * Guild daily goals window, Win_GuildDailyGoals under ui/ui_game: the goals container, a close
 * button and a reward claim button.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildDailyGoals : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildDailyGoals"; } }

		public GUIMonoGuildDailyGoalsContainer GuildDailyGoalsContainerMono;
		public Button btnClose;
		public Button btnGetRereward;
	}
}
