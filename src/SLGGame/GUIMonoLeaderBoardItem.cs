/*
 * One leaderboard row: background, rank and player images, a guild flag, a view button, a rank
 * text, a goSelf object, and name, level and tip texts.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoLeaderBoardItem : _TALUGUIMonoGridItem
	{
		public Image imgBg;
		public Image imgRank;
		public Image imgPlayer;
		public GUIMonoSubGuildFlag monoGuildFlag;
		public Button btnView;
		public Text txtRank;
		public GameObject goSelf;
		public Text txtName;
		public Text txtLevel;
		public Text txtTip;
	}
}
