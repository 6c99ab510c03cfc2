/*
 * Widget references for the expedition window, with buttons held as plain objects: team list and
 * detail rows with a siege slot, halo items, two skill slots, target name, level and position,
 * march, gather and garrison info, weight and troop labels, and buttons for battle, retreat,
 * garrison, wall garrison, supply, edit and team change.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoTeamExpedition
    {
        public GameObject btnAutoSupply;
        public GameObject btnBattle;
        public GameObject btnBattleChange;
        public GameObject btnBattleLevel;
        public GameObject btnChangeTeam;
        public GameObject btnCityWallGarrision;
        public GameObject btnCityWallRetreat;
        public GameObject btnClosed;
        public GameObject btnEdit;
        public GameObject btnEexpeditionChangeTeam;
        /// <summary>
        /// Each of the two skill slots has a lock button, image, name label and lock label, matched
        /// by First/Second and 1/2 in the names.
        /// </summary>
        public GameObject btnFirstSkillLock;
        public GameObject btnGarrisonRecall;
        public GameObject btnHalo;
        public GameObject btnRetreat;
        public GameObject btnRetreatGarrision;
        public GameObject btnSecondSkillLock;
        public GameObject goBattle;
        public GameObject goGOInfo;
        public GameObject goGarrison;
        public GameObject goMark;
        public GameObject goResPoint;
        public GameObject goRetreatGarrision;
        public GameObject goWallGarrision;
        public List<GUIMonoHaloItem> haloItemList;
        public Image imgFirstSkill;
        public Image imgMarchCost;
        public Image imgResource;
        public Image imgSecondSkill;
        public List<GUIMonoTeamDetailItem> teamDetailItemList;
        public GUIMonoTeamDetailSiegeItem teamDetailSiegeItem;
        public List<GUIMonoTeamListItem> teamListItemList;
        public Text txtExpend;
        public Text txtFirstSkill;
        public Text txtGarrisonTime;
        public Text txtGatherCount;
        public Text txtGatherTime;
        public Text txtMarchTime;
        public Text txtSecondSkill;
        public Text txtSkillLock1;
        public Text txtSkillLock2;
        public Text txtTargetLevel;
        public Text txtTargetName;
        public Text txtTargetPos;
        public Text txtTroops;
        public Text txtWeight;
    }
}
