using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndTeamExpedition
    {
        /// <summary>The team chosen and its info.</summary>
        private int selectTeam;
        private BattleTeamInfo _m_Teaminfo;
        /// <summary>Why the window opened, the target tile and its object.</summary>
        private ViewMarchingType _m_ViewMarchingType;
        private Vector2 _m_WorldEndPos;
        private GroundMapObjectRef groundMapObjectData;
        private GC2GS_WorldCityUserInfo _m_CurCityInfo;
        /// <summary>The marches of the team list (recall views).</summary>
        private List<MarchInfo> tempListID;
        /// <summary>A battle fought from here: its kind, the level or the ground.</summary>
        private BattleFightType _m_BattleFightType;
        private int _m_LocalStageID;
        private CityMap _m_CityMap;
        private bool _m_IsEnterFight;
        /// <summary>What the march costs.</summary>
        private int _m_ExpendItemNum;
        /// <summary>The team's halos and skills, and the levels that unlock the skills.</summary>
        private List<int> _m_ShowHalo;
        private int _m_Skill1LockLevel;
        private int _m_Skill2LockLevel;
        private string _m_Skill1LockTip;
        private string _m_Skill2LockTip;
        private LANRARIAGuiWndSprite _m_IconFirstSkill;
        private LANRARIAGuiWndSprite _m_IconSecondSkill;
        private LANRARIAGuiWndSprite _m_ImgMarchCostIcon;
        private LANRARIAGuiWndSprite _m_ImgResource;
        private List<GUIWndHaloItem> haloItemList;
        private List<GUIWndTeamDetailItem> teamDetailItemList;
        private List<GUIWndTeamListItem> teamListItemList;
        private GUIWndTeamDetailSiegeItem gUIWndTeamDetailSiegeItem;
        /// <summary>A gathering under way: its speed and seconds so far; a garrison's seconds so far.</summary>
        private float gatherSpeed;
        private int gatherTime;
        private int garrisonTime;
    }
}
