/*
 * Declares the state of the team expedition window: sprite wrappers for the march cost, resource
 * and two skill icons, lists of sub-windows for team details, team tabs and halo entries, and
 * values for the chosen team, the march target and its timings. These are fields only, so they
 * hold no logic of their own.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndTeamExpedition
    {
        private LANRARIAGuiWndSprite _m_ImgMarchCostIcon;
        private LANRARIAGuiWndSprite _m_ImgResource;
        private LANRARIAGuiWndSprite _m_IconFirstSkill;
        private LANRARIAGuiWndSprite _m_IconSecondSkill;
        private GUIWndTeamDetailSiegeItem gUIWndTeamDetailSiegeItem;
        /// <summary>
        /// Sub-window lists, one entry per row or tab shown.
        /// </summary>
        private List<GUIWndTeamDetailItem> teamDetailItemList;
        private List<GUIWndTeamListItem> teamListItemList;
        private List<GUIWndHaloItem> haloItemList;
        private List<int> _m_ShowHalo;
        private List<MarchInfo> tempListID;

        /// <summary>Called each time a team is chosen and shown.</summary>
        public Action TeamSelectShow;
        /// <summary>
        /// Index of the chosen team; the team tabs show it plus one.
        /// </summary>
        private int selectTeam;
        private BattleTeamInfo _m_Teaminfo;
        private ViewMarchingType _m_ViewMarchingType;
        private BattleFightType _m_BattleFightType;
        private CityMap _m_CityMap;
        private int _m_LocalStageID;
        private bool _m_IsEnterFight;
        private Vector2 _m_WorldEndPos;
        private GroundMapObjectRef groundMapObjectData;
        private GC2GS_WorldCityUserInfo _m_CurCityInfo;
        private int _m_ExpendItemNum;

        /// <summary>
        /// Each skill slot has a lock level paired with a tip text, the first pair for the first
        /// skill icon and the second for the second.
        /// </summary>
        private int _m_Skill1LockLevel;
        private int _m_Skill2LockLevel;
        private string _m_Skill1LockTip;
        private string _m_Skill2LockTip;

        /// <summary>
        /// Gathering speed is a float, while the gather and garrison times are whole numbers.
        /// </summary>
        private float gatherSpeed;
        private int gatherTime;
        private int garrisonTime;
    }
}
