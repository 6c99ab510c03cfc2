/*
 * Inspector references for one activity ranking row: the rank image, background and text, plus the
 * player, guild and score texts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoActivityRankingItem
	{
		public Image imgRank;
		public Image imgRankBg;
		public GameObject goImage;
		public Text txtRank;
		public Text txtName;
		public Text txtGuildName;
		public Text txtScore;
	}
}
