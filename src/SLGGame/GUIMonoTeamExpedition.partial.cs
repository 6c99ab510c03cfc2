using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTeamExpedition
	{
		public GameObject goMark;
		public Image imgMarchCost;
		public Image imgResource;
		public Image imgFirstSkill;
		public Image imgSecondSkill;
		public Text txtSkillLock1;
		public Text txtSkillLock2;
		public Button btnChangeTeam;
		public Button btnClosed;
		public Button btnBattle;
		public Button btnRetreat;
		public Button btnEdit;
		public Button btnGarrisonRecall;
		public Button btnCityWallGarrision;
		public Button btnCityWallRetreat;
		public Button btnRetreatGarrision;
		public Button btnFirstSkillLock;
		public Button btnSecondSkillLock;
		public Button btnHalo;
		public Button btnAutoSupply;
		public Button btnBattleLevel;
		public Button btnBattleChange;
		public Button btnEexpeditionChangeTeam;
		public GUIMonoTeamDetailSiegeItem teamDetailSiegeItem;
		public List<GUIMonoTeamDetailItem> teamDetailItemList;
		public List<GUIMonoTeamListItem> teamListItemList;
		public List<GUIMonoHaloItem> haloItemList;
		public Text txtExpend;
		public Text txtFirstSkill;
		public Text txtSecondSkill;
		public Text txtTroops;
		public Text txtWeight;
		public GameObject goResPoint;
		public GameObject goGOInfo;
		public GameObject goGarrison;
		public GameObject goBattle;
		public GameObject goWallGarrision;
		public GameObject goRetreatGarrision;
		public Text txtTargetPos;
		public Text txtMarchTime;
		public Text txtTargetLevel;
		public Text txtTargetName;
		public Text txtGatherCount;
		public Text txtGatherTime;
		public Text txtGarrisonTime;
	}
}
