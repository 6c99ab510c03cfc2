/*
 * Adds an icon, close, mail, base info, block, visit and guild invite buttons, and texts for
 * guild, level, name, power, VIP, military rank and block.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoPlayerInfoView
	{
		public Image imgIcon;
		public Button btnClose;
		public Button btnMail;
		public Button btnViewBaseInfo;
		public Button btnBlock;
		public Button visitBtn;
		public Button btnGuildInvite;
		public Text txtGuild;
		public Text txtLevel;
		public Text txtPlayerName;
		public Text txtPower;
		public Text txtVip;
		public Text txtMilitaryRank;
		public Text txtBlock;
	}
}
