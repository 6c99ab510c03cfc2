/*
 * VIP window widgets: close, arrow and upgrade buttons, icon and level, an experience panel with
 * labels and slider, a max level object, tip labels, and left and right columns with level labels,
 * flags and item lists.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoVip
	{
		public Button BtnClosed;
		public Button BtnArrowLeft;
		public Button BtnArrowRight;
		public Button btnUpgradeVip;
		public Image imgVipIcon;
		public Text txtLevel;
		public GameObject goExpInfo;
		public GameObject goMaxLvl;
		public Text txtExpNow;
		public Text txtExpMax;
		public Slider sldExp;
		public Text txtCurrentTip;
		public Text txtNotEnjoyTip;
		public Text txtLeftVipLevel;
		public Text txtRightVipLevel;
		public Image imgLeftFlag;
		public Image imgRightFlag;
		public List<GUIMonoVipItem> txtVipLeftList;
		public List<GUIMonoVipItem> txtVipRightList;
	}
}
