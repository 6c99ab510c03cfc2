/*
 * One rank row of an event leaderboard: background, rank label, diamond reward with worth and
 * priceless labels, and a reward item.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoSubActivityLeaderBoardItem
	{
		public Image imgBg;
		public Text txtRank;
		public GameObject goDiamond;
		public Text txtDiamond;
		public Text txtWorth;
		public Text txtPriceless;
		public GUIMonoBackpackItem monoItemReward;
		public GameObject goReward;
	}
}
