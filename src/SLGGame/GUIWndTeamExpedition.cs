/*
 * Runs the team expedition window: team tabs, hero and soldier slots, halo and astrology skill
 * displays, and a target panel whose contents depend on how the window was opened and on the
 * selected team's marching status. Callers open it through InitGroundMapInfo, InitCityWallInfo,
 * InitToFightLevel or InitToFightSeignior. Each of these sets _m_ViewMarchingType and selectTeam,
 * then refreshes through RefreshProperty and InitTeamDetailItem, and InitGroundMapInfo also calls
 * TargetInfo. While the window is shown it listens for team-change, march-start, stage-change and
 * wall-durability messages, which are registered in _onShowWnd and removed in _onHideWnd. Buttons
 * either check the team and send march, garrison, retreat or battle requests, or hand off to the
 * team edit window with a callback that re-initialises this window with the chosen team.
 * _m_Teaminfo is the current team snapshot that most methods read and several methods re-fetch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;
using GC2GS;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIWndTeamExpedition : SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>
    {
        /// <summary>
        /// Creates every list up front, before any mono exists. InitHeroInfo's Count == 0 checks
        /// and the loops in _onDiscard can then run without null checks.
        /// </summary>
        public GUIWndTeamExpedition()
            : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
            _m_ShowHalo = new List<int>();
            haloItemList = new List<GUIWndHaloItem>();
            tempListID = new List<MarchInfo>();
            teamDetailItemList = new List<GUIWndTeamDetailItem>();
            teamListItemList = new List<GUIWndTeamListItem>();
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoTeamExpedition.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoTeamExpedition.objName; }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }
        /// <summary>
        /// Reads whether the auto-supply tick mark is visible rather than reading team data. It
        /// therefore reflects the last state this window drew: set from IsAutoBattleArmy on team
        /// selection and flipped by BtnSupplyCompleteCallBack.
        /// </summary>
        public bool IsAotoSupply
        {
            get { return wnd.goMark.activeSelf; }
        }
        public int SelectTeam
        {
            get { return selectTeam; }
        }
        /// <summary>
        /// 选择队伍展示调用
        /// </summary>
        private void TeamSelectShowEvent()
        {
            // The TeamSelectShow event fires before the window redraws, so subscribers run while
            // the slots still show the previous team.
            if (TeamSelectShow != null) TeamSelectShow();

            // InitTeamDetailItem reads _m_Teaminfo, so the caller must set it before this method
            // runs; SelsetTeamChg fetches it just beforehand.
            InitTeamDetailItem();

            RefreshProperty();
            // The auto-supply mark is reset from the team's stored flag, so a mark toggled for the
            // previous team does not carry over.
            ALUGUICommon.setGameObjEnable(wnd.goMark, _m_Teaminfo.IsAutoBattleArmy);
        }

        /// <summary>
        /// 换队事件监听
        /// </summary>
        /// <param name="_objs"></param>
        private void SelsetTeamChg(object _objs)
        {
            // The message payload is expected to be a boxed int team id; any other payload fails
            // on this cast.
            int selectTeamId = (int)_objs;

            // Selecting the team that is already selected does nothing, so no redraw and no target
            // refresh happen.
            if (selectTeam != selectTeamId)
            {
                selectTeam = selectTeamId;
                _m_Teaminfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(selectTeam);

                TeamSelectShowEvent();

                // Which panel is refreshed depends on how the window was opened. City-wall view
                // only swaps the garrison/retreat buttons, the fight view keeps its battle panel
                // untouched, and the ground-map callback views re-run TargetInfo. Visit and any
                // other type fall to default and only the team details are redrawn.
                switch (_m_ViewMarchingType)
                {
                    case ViewMarchingType.MyCityWallInfo:
                        // Only a team already in Garrison status gets the retreat button; any
                        // other status gets the garrison button.
                        IsTeamDefendCity(_m_Teaminfo.MarchingStatu == MarchingStatus.Garrison);
                        break;
                    case ViewMarchingType.FightLevel:
                        break;
                    case ViewMarchingType.None:
                    case ViewMarchingType.DefaultCallBack:
                    case ViewMarchingType.ResCallBack:
                    case ViewMarchingType.CityCallBack:
                    case ViewMarchingType.WorldCityCallBack:
                        TargetInfo();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 队伍行军时间通知
        /// </summary>
        /// <param name="_objs"></param>
        private void UpdateMarchStart(object _objs)
        {
            // The march has started, so a tip is shown and the window closes instead of redrawing.
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("StartMarch"));
            hideWnd();
           
        }

        /// <summary>
        /// Runs after the mono is loaded. It wraps the sprite images, reads the astrology unlock
        /// levels, builds the lock tips, binds every button and wraps the list items. It returns
        /// early without a mono, so none of this happens then.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (wnd == null) return;
            _m_IsEnterFight = false;

            _m_ImgMarchCostIcon = new LANRARIAGuiWndSprite(wnd.imgMarchCost);
            _m_ImgResource = new LANRARIAGuiWndSprite(wnd.imgResource);
            _m_IconFirstSkill = new LANRARIAGuiWndSprite(wnd.imgFirstSkill);
            _m_IconSecondSkill = new LANRARIAGuiWndSprite(wnd.imgSecondSkill);

            // Each unlock level is read only when the table has that many entries. Otherwise the
            // lock level field keeps whatever value it already held.
            if (GeneralTable.Instance.AstrologyUnlockLevelLength > 0)
                _m_Skill1LockLevel = GeneralTable.Instance.AstrologyUnlockLevel(0);

            if (GeneralTable.Instance.AstrologyUnlockLevelLength > 1)
                _m_Skill2LockLevel = GeneralTable.Instance.AstrologyUnlockLevel(1);

            // The tips are built once here, so the lock tips shown by BtnSkillLockOnClick1/2 use
            // the levels read at init.
            _m_Skill1LockTip = SLGLanguageSqlite.instance.getLanguage("AstrologyUnlock", _m_Skill1LockLevel);
            _m_Skill2LockTip = SLGLanguageSqlite.instance.getLanguage("AstrologyUnlock", _m_Skill2LockLevel);
            ALUGUICommon.setLabelTxt(wnd.txtSkillLock1, _m_Skill1LockTip);
            ALUGUICommon.setLabelTxt(wnd.txtSkillLock2, _m_Skill2LockTip);

            // Each button is bound once per mono; the handlers read selectTeam and _m_Teaminfo
            // when clicked, not when bound.
            ALUGUICommon.combineBtnClick(wnd.btnChangeTeam, BtnChangeTeamOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnClosed, BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnBattle, BtnBattleOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnRetreat, BtnRetreatOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnEdit, BtnEditOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnGarrisonRecall, BtnDefendCityRecallOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnCityWallGarrision, BtnCityWallOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnCityWallRetreat, BtnCityWallRetreatOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnRetreatGarrision, BtnRetreatGarrisionOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnFirstSkillLock, BtnSkillLockOnClick1);
            ALUGUICommon.combineBtnClick(wnd.btnSecondSkillLock, BtnSkillLockOnClick2);
            ALUGUICommon.combineBtnClick(wnd.btnHalo, BtnHaloOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnAutoSupply, BtnAutoSupplyOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnBattleLevel, BtnBattleLevelOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnBattleChange, BtnBattleChangeOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnEexpeditionChangeTeam, BtnEexpeditionChangeTeamOnClick);

            InitHeroInfo();
        }

        /// <summary>
        /// Wraps each prefab slot in a controller object only when its wrapper list is empty.
        /// Calling this again therefore adds no duplicate wrappers, while after _onDiscard clears
        /// the lists it rebuilds them.
        /// </summary>
        private void InitHeroInfo()
        {
            if (gUIWndTeamDetailSiegeItem == null)
            {
                gUIWndTeamDetailSiegeItem = new GUIWndTeamDetailSiegeItem(wnd.teamDetailSiegeItem);
            }
            //士兵列表
            if (teamDetailItemList.Count == 0)
            {
                // Wrapper i always wraps mono slot i; InitTeamDetailItem relies on that pairing
                // when it adds cloned slots to both lists.
                for (int i = 0; i < wnd.teamDetailItemList.Count; i++)
                {
                    teamDetailItemList.Add(new GUIWndTeamDetailItem(wnd.teamDetailItemList[i]));
                }
            }
            //上阵武将列表
            if (teamListItemList.Count == 0)
            {
                for (int i = 0; i < wnd.teamListItemList.Count; i++)
                {
                    teamListItemList.Add(new GUIWndTeamListItem(wnd.teamListItemList[i]));
                }
            }
            //光环列表
            if (haloItemList.Count == 0)
            {
                for (int i = 0; i < wnd.haloItemList.Count; i++)
                {
                    haloItemList.Add(new GUIWndHaloItem(wnd.haloItemList[i]));
                }
            }
        }

        /// <summary>
        /// _m_IsEnterFight is cleared so the battle-level button accepts one click again each time
        /// the window is shown.
        /// </summary>
        protected override void _onShowWnd()
        {
            _m_IsEnterFight = false;

            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_START, UpdateMarchStart);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, StageChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateWorldCityWallDurable);

            // InitTeamDetailItem takes an int with a default, which lets it double as the
            // onTeamMemberChg handler; the member slots redraw whenever the manager reports a
            // change.
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg += InitTeamDetailItem;
        }

        /// <summary>
        /// Every registration made while shown is removed here, including the per-second collection
        /// timer that TargetInfo may have added. This stops hidden windows from ticking or
        /// redrawing on messages.
        /// </summary>
        protected override void _onHideWnd()
        {
            _m_IsEnterFight = false;

            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_START, UpdateMarchStart);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowGarrisonTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, StageChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateWorldCityWallDurable);

            Singleton<BattleTeamMgr>.instance.onTeamMemberChg -= InitTeamDetailItem;
        }

        //我方队伍行军阶段变化
        private void StageChange(object _objs)
        {
            // The payload is expected to be a SlgMsgMarchMyStageChg; stage changes for teams other
            // than the selected one are ignored.
            SlgMsgMarchMyStageChg _msgMarchStageChg = (SlgMsgMarchMyStageChg)_objs;

            int teamid = _msgMarchStageChg.teamId;
            if (teamid == selectTeam)
            {
                // The team is re-fetched so TargetInfo sees the new MarchingStatu. In the fight
                // view the target panel is hidden, so it is not redrawn there.
                _m_Teaminfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(selectTeam);
                if (_m_ViewMarchingType != ViewMarchingType.FightLevel)
                {
                    TargetInfo();
                }
            }
        }

        /// <summary>
        /// Redraws the cost label when a world city's wall durability changes, but only if this
        /// window currently targets that same world city.
        /// </summary>
        private void UpdateWorldCityWallDurable(object _objs)
        {
            if (groundMapObjectData != null)
            {
                // The payload is expected to be a boxed int city id.
                int cityId = (int)_objs;

                if (groundMapObjectData.mapObjectElement == MapObjectElement.WorldCity
                && cityId == groundMapObjectData.relateId)
                {
                    // The dictionary indexer is used directly, so the city id must already be
                    // present in WorldCityDic.
                    WorldCityInfo city = Singleton<WorldMapCityMgr>.instance.WorldCityDic[groundMapObjectData.relateId];
                    int newExpend = GeneralTable.Instance.AttackCityCostNum;
                    newExpend = GeneralTable.Instance.CityWallCost;
                    // If the player's guild owns the city, the defence cost is shown; otherwise
                    // the wall cost. The ownGuildId != 0 check keeps an unowned city from counting
                    // as owned even when the player's GuildId is also 0.
                    ALUGUICommon.setLabelTxt(wnd.txtExpend, city.ownGuildId != 0 && city.ownGuildId == Singleton<CharacterMgr>.instance.GuildId ? GeneralTable.Instance.DefenseCityCostNum : newExpend);
                }
            }
        }

        /// <summary>
        /// Releases only the loaded textures and keeps the sprite wrappers, so a reset window can
        /// set new textures later; _onDiscard is what destroys the wrappers.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_IconFirstSkill != null)
                _m_IconFirstSkill.discardTexture();

            if (_m_IconSecondSkill != null)
                _m_IconSecondSkill.discardTexture();

            if (_m_ImgResource != null)
                _m_ImgResource.discardTexture();

            if (_m_ImgMarchCostIcon != null)
                _m_ImgMarchCostIcon.discardTexture();
        }

        /// <summary>
        /// Destroys the sprite wrappers and every item wrapper and clears the lists. A later
        /// InitHeroInfo call would rebuild the wrappers from the mono lists.
        /// </summary>
        protected override void _onDiscard()
        {
            if (_m_IconFirstSkill != null)
            {
                _m_IconFirstSkill.discard();
                _m_IconFirstSkill = null;
            }

            if (_m_IconSecondSkill != null)
            {
                _m_IconSecondSkill.discard();
                _m_IconSecondSkill = null;
            }

            if (_m_ImgResource != null)
            {
                _m_ImgResource.discard();
                _m_ImgResource = null;
            }

            if (_m_ImgMarchCostIcon != null)
            {
                _m_ImgMarchCostIcon.discard();
                _m_ImgMarchCostIcon = null;
            }

            // Each entry is discarded and nulled before Clear, so no wrapper is left referenced by
            // the list.
            for (int i = 0; i < teamDetailItemList.Count; i++)
            {
                teamDetailItemList[i].discard();
                teamDetailItemList[i] = null;
            }
            teamDetailItemList.Clear();

            for (int i = 0; i < teamListItemList.Count; i++)
            {
                teamListItemList[i].discard();
                teamListItemList[i] = null;
            }
            teamListItemList.Clear();

            for (int i = 0; i < haloItemList.Count; i++)
            {
                haloItemList[i].discard();
                haloItemList[i] = null;
            }
            haloItemList.Clear();

            // The siege item is nulled after discard, so InitHeroInfo's null check creates a fresh
            // one on the next init.
            if (gUIWndTeamDetailSiegeItem != null)
            {
                gUIWndTeamDetailSiegeItem.discard();
                gUIWndTeamDetailSiegeItem = null;
            }
        }
        /// <summary>
        /// 初始化队伍列表处理
        /// </summary>
        /// <param name="_teamID">选择的队伍id</param>
        private void InitTeamItem(int _teamID)
        {
            // Shows every team tab and refreshes each with the same selected id, so each tab can
            // mark whether it is the selected one.
            for (int i = 0; i < teamListItemList.Count; i++)
            {
                teamListItemList[i].go.SetActive(true);
                teamListItemList[i].RefreshInfo(_teamID);
            }
        }

        /// <summary>
        /// Shows only the tabs whose index matches a teamId in the list, which treats tab index as
        /// team id. For example, a list with teamIds {2, 0} shows tabs 0 and 2, each refreshed with
        /// its own index, and hides the rest. An empty list hides every tab.
        /// </summary>
        private void InitTeamItem(List<MarchInfo> _teamIDList)
        {
            for (int i = 0; i < teamListItemList.Count; i++)
            {
                bool _isShow = false;
                for (int j = 0; j < _teamIDList.Count; j++)
                {
                    if (_teamIDList[j].teamId == i)
                    {
                        _isShow = true;
                        break;
                    }
                }
                teamListItemList[i].go.SetActive(_isShow);

                if (_isShow)
                {
                    teamListItemList[i].RefreshInfo(i);
                }
            }
        }
        /// <summary>
        /// 更新队伍光环
        /// </summary>
        private void RefreshHalo()
        {
            // Builds the halo ids to show: first the team's active halos, then halo ids counting
            // up from 1 that are not already present, until there is one per slot. For example,
            // with 4 slots and active halos [3], the list becomes [3, 1, 2, 4].
            _m_ShowHalo.Clear();
            _m_ShowHalo.AddRange(_m_Teaminfo.TeamHaloList);
            if (_m_ShowHalo.Count < wnd.haloItemList.Count)
            {
                // Halo ids are taken as table position + 1, so filler ids run
                // 1..HaloDocTable.Count. The loop stops as soon as every slot has an id.
                for (int i = 0; i < HaloDocTable.Count; i++)
                {
                    if (!_m_ShowHalo.Contains(i + 1)) _m_ShowHalo.Add(i + 1);
                    if (_m_ShowHalo.Count >= wnd.haloItemList.Count) break;
                }
            }

            // Only the first haloItemList.Count ids are drawn, so active halos beyond the slot
            // count are not displayed.
            for (int i = 0; i < wnd.haloItemList.Count; i++)
            {
                HaloDoc _haloDoc = HaloDocTable.HaloDocsByKey(_m_ShowHalo[i]);
                // Passing the team's active halo list lets each item tell whether its halo is
                // active or only a filler.
                haloItemList[i].InitializeInfo(_haloDoc, _m_Teaminfo.TeamHaloList, false);
            }
        }

        /// <summary>
        /// A skill slot is unlocked when the PetSchool building's level is at least that slot's
        /// lock level, and both slots stay locked without a PetSchool. For example, with lock
        /// levels 5 and 10 and PetSchool level 7, slot 1 shows its skill image and slot 2 shows its
        /// lock button.
        /// </summary>
        private void RefreshSkill()
        {
            BaseBuildingModel _petSchool = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.PetSchool);

            bool _petSchoolSkill1Active = _petSchool != null && _petSchool.Level >= _m_Skill1LockLevel;
            bool _petSchoolSkill2Active = _petSchool != null && _petSchool.Level >= _m_Skill2LockLevel;
            ALUGUICommon.setGameObjEnable(wnd.btnFirstSkillLock, !_petSchoolSkill1Active);
            ALUGUICommon.setGameObjEnable(wnd.btnSecondSkillLock, !_petSchoolSkill2Active);
            // These lines show the image for any unlocked slot; the branches below then hide it
            // again when no skill is arranged there.
            ALUGUICommon.setGameObjEnable(wnd.imgFirstSkill, _petSchoolSkill1Active);
            ALUGUICommon.setGameObjEnable(wnd.imgSecondSkill, _petSchoolSkill2Active);
            if (_petSchoolSkill1Active)
            {
                // A WarSkillArrange value of 0 marks an empty slot, so the image stays hidden and
                // the icon and label are not touched.
                ALUGUICommon.setGameObjEnable(wnd.imgFirstSkill, _m_Teaminfo.WarSkillArrange1 == 0 ? false : true);
                if (_m_Teaminfo.WarSkillArrange1 != 0)
                {
                    // The arranged value is looked up as an astrology science id. The icon comes
                    // from the first icon entry of its type data, and the label reads "Lv."
                    // followed by the skill level and the localised name.
                    AstrologyItemModel _model = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(_m_Teaminfo.WarSkillArrange1);
                    _m_IconFirstSkill.setTexture(_model.TypeRefData.AstrologyIcon(0).Value.MainId, _model.TypeRefData.AstrologyIcon(0).Value.SubId);

                    ALUGUICommon.setLabelTxt(wnd.txtFirstSkill, StringUtil.StringBuild("Lv.", _model.RefData.SkillLv, SLGLanguageSqlite.instance.GetLanguage(_model.TypeRefData.AstrologyName)));
                }
            }
            // Same handling as slot 1, using the second lock level and WarSkillArrange2.
            if (_petSchoolSkill2Active)
            {
                ALUGUICommon.setGameObjEnable(wnd.imgSecondSkill, _m_Teaminfo.WarSkillArrange2 == 0 ? false : true);
                if (_m_Teaminfo.WarSkillArrange2 != 0)
                {
                    AstrologyItemModel _model = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(_m_Teaminfo.WarSkillArrange2);
                    _m_IconSecondSkill.setTexture(_model.TypeRefData.AstrologyIcon(0).Value.MainId, _model.TypeRefData.AstrologyIcon(0).Value.SubId);

                    ALUGUICommon.setLabelTxt(wnd.txtSecondSkill, StringUtil.StringBuild("Lv.", _model.RefData.SkillLv, SLGLanguageSqlite.instance.GetLanguage(_model.TypeRefData.AstrologyName)));
                }
            }
        }
        /// <summary>
        /// 参赛武将更新
        /// </summary>
        /// <param name="_teamID">哪支队伍</param>
        private void InitTeamDetailItem(int _teamID = 0)
        {
            //上阵武将以及士兵列表
            // A hero past the last slot gets a copy of the first slot.
            while (teamDetailItemList.Count < _m_Teaminfo.HeroList.Count)
            {
                // Cloning under slot 0's parent places the copy in the same layout. The clone is
                // also appended to the mono list so mono slots and wrappers stay paired by index.
                // This needs at least one slot in the prefab.
                GUIMonoTeamDetailItem slot = UnityEngine.Object.Instantiate(wnd.teamDetailItemList[0], wnd.teamDetailItemList[0].transform.parent);
                wnd.teamDetailItemList.Add(slot);
                teamDetailItemList.Add(new GUIWndTeamDetailItem(slot));
            }
            // Every wrapper is filled with the hero at its own index, together with selectTeam.
            for (int i = 0; i < teamDetailItemList.Count; i++)
            {
                teamDetailItemList[i].InitInfo(_m_Teaminfo.HeroList[i],selectTeam);
            }

            // The siege slot shows the team's ordnance and was created in InitHeroInfo, so init
            // must have run first.
            gUIWndTeamDetailSiegeItem.InitInfo(_m_Teaminfo.OrdnanceID, selectTeam);
        }
        /// <summary>
        /// 更新增益显示
        /// </summary>
        private void RefreshProperty()
        {
            // Re-fetches the team from the manager so troop and weight labels and the skill and
            // halo displays reflect current data. It also updates _m_Teaminfo for every later
            // step.
            _m_Teaminfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(selectTeam);
            ALUGUICommon.setLabelTxt(wnd.txtTroops, _m_Teaminfo.TotalTroops);
            ALUGUICommon.setLabelTxt(wnd.txtWeight, _m_Teaminfo.TotalWeight);

            // Skills and halos read _m_Teaminfo, so they run after the fetch above.
            RefreshSkill();
            RefreshHalo();
        }
        /// <summary>
        /// 目标位置消息显示
        /// </summary>
        private void TargetInfo()
        {
            // Editing is offered only when the team is free to march. Every sub-panel is then
            // hidden so exactly the panel for the current status can be re-enabled below.
            ALUGUICommon.setGameObjEnable(wnd.btnEdit, _m_Teaminfo.IsMarchingFree());
            ALUGUICommon.setGameObjEnable(wnd.goResPoint, false);
            ALUGUICommon.setGameObjEnable(wnd.goGOInfo, false);
            ALUGUICommon.setGameObjEnable(wnd.goGarrison, false);
            ALUGUICommon.setGameObjEnable(wnd.goBattle, false);
            ALUGUICommon.setGameObjEnable(wnd.goWallGarrision, false);
            ALUGUICommon.setGameObjEnable(wnd.goRetreatGarrision, false);

            // The server march record for this team's index. It is used unguarded in the
            // Collection branch but checked for null in the Marching and DefendCity branches.
            GC2GS_MyWorldMarchInfo _marchInfo = Singleton<BattleTeamMgr>.instance.GetMyMarchInfo(_m_Teaminfo.index).SeverMarchInfo;
            MarchingStatus _MarchingStatu = _m_Teaminfo.MarchingStatu;
            Vector2 _myCityPos = Singleton<WorldMapMgr>.instance.GetMyCityCentrePos(true);

            // The cost item defaults to war tokens; only a monster target switches it to hunt
            // tokens.
            EnumItemType _itemType = EnumItemType.WarToken;
            WorldCityInfo _cityInfo;
            switch (_MarchingStatu)
            {
                case MarchingStatus.DefendFriend:
                    ALUGUICommon.setGameObjEnable(wnd.goGarrison, true);
                    break;
                // For a team at rest, the panel previews a new march to groundMapObjectData.
                // Travel time is the straight distance from the home city to the target divided by
                // MoveSpeed, rounded up. For example, city (100,100), target (103,104): distance
                // 5, speed 2 gives 2.5, which becomes 3 seconds.
                case MarchingStatus.None:
                case MarchingStatus.Garrison:
                case MarchingStatus.ArrivedHome:
                    ALUGUICommon.setGameObjEnable(wnd.goGOInfo, true);
                    if (groundMapObjectData != null)
                    {
                        ALUGUICommon.setLabelTxt(wnd.txtTargetPos, StringUtil.StringBuild(_m_WorldEndPos.x, ",", _m_WorldEndPos.y));
                        Vector2 dis = _myCityPos - _m_WorldEndPos;
                        int _remainTime = Mathf.CeilToInt(dis.magnitude / _m_Teaminfo.MoveSpeed);
                        ALUGUICommon.setLabelTxt(wnd.txtMarchTime, TimeUtil.ConvertSecondsToFormatStringHMS(_remainTime));

                        switch (groundMapObjectData.mapObjectElement)
                        {
                            case MapObjectElement.Monster:
                                {
                                    _itemType = EnumItemType.HuntToken;
                                    GrandMapMonster _monsterInfo = GrandMapMonsterTable.GrandMapMonstersByKey(groundMapObjectData.relateId);
                                    // Normal-rank monsters cost NormalMonsterCostNum; every other
                                    // rank costs EliteMonsterCostNum.
                                    _m_ExpendItemNum = _monsterInfo.Rank == EnumMonsterRank.Normal ? GeneralTable.Instance.NormalMonsterCostNum : GeneralTable.Instance.EliteMonsterCostNum;

                                }
                                break;
                            case MapObjectElement.WorldCity:
                                {
                                    WorldCityInfo city = Singleton<WorldMapCityMgr>.instance.WorldCityDic[groundMapObjectData.relateId];
                                    // gridID is 1-based, so grid 1 is index 0 in gridInfoList.
                                    WorldCityGridInfo grid = city.gridInfoList[groundMapObjectData.gridID - 1];

                                    int value = GeneralTable.Instance.AttackCityCostNum;
                                    // While the wall still has durability the cost is
                                    // CityWallCost; once it reaches 0 the attack cost applies. A
                                    // grid held by the player's own guild overrides both with the
                                    // defence cost.
                                    if (city.wallRemainDurable > 0)
                                        value = GeneralTable.Instance.CityWallCost;
                   
                                    _m_ExpendItemNum = grid.ownGuildId != 0 && grid.ownGuildId == Singleton<CharacterMgr>.instance.GuildId ? GeneralTable.Instance.DefenseCityCostNum : value;
                                }
                                break;
                            case MapObjectElement.City:
                                {
                                    // Looks up the player city standing at the target position. If
                                    // none is found, _m_ExpendItemNum keeps its previous value and
                                    // _m_CurCityInfo stays null, which makes StartMarching skip
                                    // the request.
                                    Singleton<WorldMapResource>.instance.UserDic.TryGetValue(_m_WorldEndPos, out _m_CurCityInfo);
                                    if (_m_CurCityInfo != null)
                                        _m_ExpendItemNum = IsEnemyGuild(_m_CurCityInfo.getGuildId()) ? GeneralTable.Instance.AttackCityCostNum : GeneralTable.Instance.HelpDefenseCostNum;
                                }
                                break;
                            default:
                                // Any other ground object is treated as a gathering target with
                                // the gather cost.
                                _m_ExpendItemNum = GeneralTable.Instance.GatherCostNum;
                                break;
                        }
                    }
                    // The cost icon and number are drawn even when groundMapObjectData is null, in
                    // which case the number is whatever _m_ExpendItemNum last held.
                    Item _itemInfo = ItemTable.ItemsByKey(Singleton<ItemMgr>.instance.GetItemID(_itemType));
                    _m_ImgMarchCostIcon.setTexture(_itemInfo.Icon(0).Value.MainId, _itemInfo.Icon(0).Value.SubId);
                    ALUGUICommon.setLabelTxt(wnd.txtExpend, _m_ExpendItemNum);
                    break;
                // For a moving team the panel describes the server march record instead of the
                // clicked ground object.
                case MarchingStatus.Marching:
                case MarchingStatus.BackCity:
                    ALUGUICommon.setGameObjEnable(wnd.goGOInfo, true);
                    string _level = string.Empty;
                    string _targetName = string.Empty;
                    if (_marchInfo != null)
                    {
                        Vector2 endPos = new Vector2(_marchInfo.getTargetX(), _marchInfo.getTargetY());
                        MarchTypeEnum _marchType = (MarchTypeEnum)_marchInfo.getMarchType();
                        switch (_marchType)
                        {
                            case MarchTypeEnum.VisitCity:
                                {
                                    // The target id packs city and grid as city * 100 + grid. For
                                    // example, 1203 is city 12, grid 3; this case keeps only the
                                    // city.
                                    int _cityId = (int)(_marchInfo.getTargetId() / 100);
                                    Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_cityId, out _cityInfo);
                                    if (_cityInfo != null)
                                    {
                                        _targetName = SLGLanguageSqlite.instance.GetLanguage(_cityInfo.refData.Name);
                                        _level = StringUtil.StringBuild("Lv.", _marchInfo.getExtraData());
                                    }
                                }
                                break;
                            case MarchTypeEnum.Monster:
                                {
                                    _itemType = EnumItemType.HuntToken;
                                    GrandMapMonster _monsterInfo = GrandMapMonsterTable.GrandMapMonstersByKey(_marchInfo.getTargetTypeId());
                                    _level = StringUtil.StringBuild("Lv.", _monsterInfo.Level);
                                    _targetName = SLGLanguageSqlite.instance.GetLanguage(_monsterInfo.NameKey);
                                }
                                break;
                            case MarchTypeEnum.Garrison:
                            case MarchTypeEnum.OtherCastles:
                                {
                                    _level = StringUtil.StringBuild("Lv.", _marchInfo.getExtraData());
                                    // A guild code is shown in brackets before the name only when
                                    // one is present, for example "[ABC]" followed by the name.
                                    string _guildAbbtr = !string.IsNullOrEmpty(_marchInfo.getGuildCode()) ? StringUtil.StringBuild("[", _marchInfo.getGuildCode(), "]") : string.Empty;
                                    _targetName = StringUtil.StringBuild(_guildAbbtr, _marchInfo.getName());
                                }
                                break;
                            case MarchTypeEnum.OtherCity:
                            case MarchTypeEnum.GarrisonCity:
                                {
                                    int _cityId = (int)(_marchInfo.getTargetId() / 100);
                                    int _gridId = (int)(_marchInfo.getTargetId() % 100);
                                    Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_cityId, out _cityInfo);
                                    if (_cityInfo != null)
                                    {
                                        // The grid label key combines the city's Occupy value and
                                        // the grid number taken from the last two digits of the
                                        // target id.
                                        string _place = "GridName_" + _cityInfo.refData.Occupy + "_" + _gridId;
                                        string _gridName = SLGLanguageSqlite.instance.getLanguage(_place);
                                        _targetName = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_cityInfo.refData.Name), _gridName);
                                        _level = StringUtil.StringBuild("Lv.", _marchInfo.getExtraData());
                                    }
                                }
                                break;
                            case MarchTypeEnum.Collection:
                                {
                                    GroundMapObjectRef _grandMapObjectRef = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(_marchInfo.getTargetTypeId(), true);
                                    if (_grandMapObjectRef != null)
                                    {
                                        _level = StringUtil.StringBuild("Lv.", _grandMapObjectRef.level);
                                        _targetName = SLGLanguageSqlite.instance.GetLanguage(_grandMapObjectRef.name);
                                    }
                                }
                                break;
                        }

                        ALUGUICommon.setLabelTxt(wnd.txtTargetLevel, _level);
                        ALUGUICommon.setLabelTxt(wnd.txtTargetName, _targetName);
                        // Time is measured from the march target back to the home city, not from
                        // the team's current position.
                        Vector2 dis = endPos - _myCityPos;
                        // Stage speed is divided by 1000 before use. For example, distance 30 with
                        // a stage speed of 1500 gives 30 / 1.5 = 20 seconds.
                        int _remainTime = Mathf.CeilToInt(dis.magnitude / (_marchInfo.getStageSpeed() / 1000f));

                        ALUGUICommon.setLabelTxt(wnd.txtTargetPos, StringUtil.StringBuild(endPos.x, ",", endPos.y));
                        ALUGUICommon.setLabelTxt(wnd.txtMarchTime, TimeUtil.ConvertSecondsToFormatStringHMS(_remainTime));
                    }
                    break;
                // A gathering team shows gathered amount and elapsed time; the gathered amount is
                // capped at the team's carry weight.
                case MarchingStatus.Collection:
                    ALUGUICommon.setGameObjEnable(wnd.goResPoint, true);
                    GroundMapObjectRef _groundMapObject = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(_marchInfo.getTargetTypeId(), true);
                    float _gathterCount = 0;
                    // The gather rate arrives as text and is parsed with the invariant culture, so
                    // a '.' decimal separator is expected whatever the device locale.
                    gatherSpeed = float.Parse(_marchInfo.getExtraData2(), System.Globalization.CultureInfo.InvariantCulture);
                    _gathterCount = Math.Min(gatherSpeed * gatherTime, _m_Teaminfo.TotalWeight);
                    ALUGUICommon.setLabelTxt(wnd.txtGatherCount, _gathterCount);
                    // Elapsed time is taken from client time minus the stage start time and then
                    // advanced by ShowCollectTime once per second.
                    gatherTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(_marchInfo.getStageStartTm()));
                    ALUGUICommon.setLabelTxt(wnd.txtGatherTime, TimeUtil.ConvertSecondsToFormatStringHMS(gatherTime));
                    GrandMapResource _grandMapResourceDoc = GrandMapResourceTable.GrandMapResourcesByKey(_groundMapObject.relateId);
                    Item _resItemInfo = ItemTable.ItemsByKey(_grandMapResourceDoc.ResouceType);
                    _m_ImgResource.setTexture(_resItemInfo.Icon(0).Value.MainId, _resItemInfo.Icon(0).Value.SubId);
                    // Unregistering first keeps repeated TargetInfo calls from adding the handler
                    // twice, which would advance the counter twice per second.
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
                    SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
                    break;
                case MarchingStatus.DefendCity:
                    // When opened from a world-city callback, a defending team only shows the
                    // garrison panel; otherwise it shows target, defence cost and travel time.
                    if (_m_ViewMarchingType != ViewMarchingType.WorldCityCallBack)
                    {
                        ALUGUICommon.setGameObjEnable(wnd.goGOInfo, true);
                        if (_marchInfo != null)
                        {
                            Vector2 endPos = new Vector2(_marchInfo.getTargetX(), _marchInfo.getTargetY());

                            int _cityId = (int)(_marchInfo.getTargetId() / 100);
                            Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_cityId, out _cityInfo);
                            if (_cityInfo != null)
                            {
                                ALUGUICommon.setLabelTxt(wnd.txtTargetLevel, StringUtil.StringBuild("Lv.", _cityInfo.level));
                                ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.getLanguage(_cityInfo.refData.Name));
                            }

                            ALUGUICommon.setLabelTxt(wnd.txtExpend, GeneralTable.Instance.DefenseCityCostNum);

                            ALUGUICommon.setLabelTxt(wnd.txtTargetPos, StringUtil.StringBuild(endPos.x, ",", endPos.y));
                            // Distance here runs from the march's own city coordinates to the
                            // target, using the same speed scaling as the marching case.
                            Vector2 dis = new Vector2(_marchInfo.getCityX(), _marchInfo.getCityY()) - endPos;
                            int _remainTime = Mathf.CeilToInt(dis.magnitude / (_marchInfo.getStageSpeed() / 1000f));
                            ALUGUICommon.setLabelTxt(wnd.txtMarchTime, TimeUtil.ConvertSecondsToFormatStringHMS(_remainTime));
                        }
                    }
                    else
                        ALUGUICommon.setGameObjEnable(wnd.goGarrison, true);
                    break;
            }
        }

        /// <summary>
        /// Treats any different guild as enemy, and also treats two unguilded sides as enemies. For
        /// example, player guild 5 against city guild 5 gives false (garrison), against guild 7
        /// gives true, and 0 against 0 gives true (attack).
        /// </summary>
        private bool IsEnemyGuild(long _guildID)
        {
            return _guildID != Singleton<CharacterMgr>.instance.GuildId
                   || (Singleton<CharacterMgr>.instance.GuildId == 0 && _guildID == 0);
        }

        /// <summary>
        /// 显示采集队伍的采集时间
        /// </summary>
        /// <param name="_objs"></param>
        private void ShowCollectTime(object _objs)
        {
            // Advances the local counter by one per timer tick instead of re-reading server time.
            // The amount is rounded down and capped at carry weight; for example, rate 0.5 at 9
            // seconds gives 4.5, shown as 4.
            gatherTime++;
            int _gatherCount = Mathf.FloorToInt(Math.Min(gatherSpeed * gatherTime, _m_Teaminfo.TotalWeight));
            ALUGUICommon.setLabelTxt(wnd.txtGatherCount, _gatherCount);
            ALUGUICommon.setLabelTxt(wnd.txtGatherTime, TimeUtil.ConvertSecondsToFormatStringHMS(gatherTime));
        }

        /// <summary>
        /// 驻守时间更新
        /// </summary>
        private void ShowGarrisonTime(object _objs)
        {
            // Advances the garrison counter by one per tick and redraws it as hours, minutes and
            // seconds.
            garrisonTime++;
            ALUGUICommon.setLabelTxt(wnd.txtGarrisonTime, TimeUtil.ConvertSecondsToFormatStringHMS(garrisonTime));
        }

        /// <summary>
        /// 相应按钮更新
        /// </summary>
        /// <param name="_isDefendCity"></param>
        private void IsTeamDefendCity(bool _isDefendCity)
        {
            // Exactly one of the two buttons is visible: garrison when the team is not defending,
            // retreat when it is.
            ALUGUICommon.setGameObjEnable(wnd.btnCityWallGarrision, !_isDefendCity);
            ALUGUICommon.setGameObjEnable(wnd.btnCityWallRetreat, _isDefendCity);
        }

        /// <summary>
        /// 我的城市打开布防
        /// </summary>
        /// <param name="_select">选择哪支队伍</param>
        public void InitCityWallInfo(int _select)
        {
            // selectTeam must be set before RefreshProperty fetches the team, and RefreshProperty
            // must run before InitTeamDetailItem reads _m_Teaminfo.
            selectTeam = _select;

            InitTeamItem(selectTeam);

            RefreshProperty();
            InitTeamDetailItem();

            // The view type is set so later team changes only swap the wall buttons; all
            // march-related panels are hidden and the wall garrison panel is shown.
            _m_ViewMarchingType = ViewMarchingType.MyCityWallInfo;
            ALUGUICommon.setGameObjEnable(wnd.goResPoint, false);
            ALUGUICommon.setGameObjEnable(wnd.goGOInfo, false);
            ALUGUICommon.setGameObjEnable(wnd.goGarrison, false);
            ALUGUICommon.setGameObjEnable(wnd.goBattle, false);
            ALUGUICommon.setGameObjEnable(wnd.btnEdit, false);
            ALUGUICommon.setGameObjEnable(wnd.goWallGarrision, true);
            ALUGUICommon.setGameObjEnable(wnd.goMark, _m_Teaminfo.IsAutoBattleArmy);
            IsTeamDefendCity(_m_Teaminfo.MarchingStatu == MarchingStatus.Garrison);
        }

        /// <summary>
        /// 行军路线上的内容显示部分
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_pos"></param>
        /// <param name="_initTeam"></param>
        public void InitGroundMapInfo(ViewMarchingType _type, Vector2 _pos, int _initTeam = 0)
        {
            // Stores the view type and the clicked position; the position is reused as
            // _m_WorldEndPos by StartMarching and by the edit callbacks.
            _m_ViewMarchingType = _type;

            _m_WorldEndPos = _pos;

            switch (_type)
            {
                // The caller has already set selectTeam, so only the tabs are redrawn; the earlier
                // groundMapObjectData is kept.
                case ViewMarchingType.DefaultCallBack:
                    InitTeamItem(_initTeam);
                    break;
                case ViewMarchingType.None:
                    // A fresh target: the ground object at the position is looked up and the given
                    // team becomes selected, with every tab visible.
                    groundMapObjectData = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(_pos);
                    selectTeam = _initTeam;
                    InitTeamItem(selectTeam);
                    break;
                case ViewMarchingType.ResCallBack:
                    groundMapObjectData = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(_pos);
                    // Shows only the team occupying the resource at this position; that lookup
                    // must return a march record.
                    MarchInfo _myres = Singleton<WorldMapResource>.instance.GetResPlayerID((int)_pos.x, (int)_pos.y);
                    selectTeam = _myres.teamId;
                    tempListID.Clear();
                    tempListID.Add(_myres);
                    InitTeamItem(tempListID);
                    break;
                case ViewMarchingType.CityCallBack:
                    // Shows only the teams garrisoned at this position and selects the first, so
                    // the returned list must have at least one entry.
                    tempListID = Singleton<WorldMapResource>.instance.GetALLMarchingStatusMyPlayer((int)_pos.x, (int)_pos.y, MarchingStatus.Garrison);
                    selectTeam = tempListID[0].teamId;
                    InitTeamItem(tempListID);
                    break;
                case ViewMarchingType.Visit:
                    tempListID = Singleton<WorldMapResource>.instance.GetALLMarchingStatusMyPlayer((int)_pos.x, (int)_pos.y, MarchingStatus.Visiting);
                    selectTeam = tempListID[0].teamId;
                    InitTeamItem(tempListID);
                    break;
                case ViewMarchingType.WorldCityCallBack:
                    // The world city and grid come from the manager's current city and grid ids,
                    // not from _pos.
                    WorldCityInfo _city = Singleton<WorldMapCityMgr>.instance.WorldCityDic[Singleton<WorldMapCityMgr>.instance.curCityID];
                    tempListID = Singleton<WorldMapCityMgr>.instance.GetCallBackTeam(_city, Singleton<WorldMapCityMgr>.instance.curGridID);
                    selectTeam = tempListID[0].teamId;
                    InitTeamItem(tempListID);
                    break;
            }

            // Runs once the case above has chosen selectTeam, so every view type ends with the
            // same refresh.
            RefreshProperty();
            InitTeamDetailItem();
            TargetInfo();
        }

        //显示战斗的状态
        private void ShowFight(int _initTeam)
        {
            // Switches to the battle view: the target panels are hidden and the battle panel and
            // edit button are shown.
            _m_ViewMarchingType = ViewMarchingType.FightLevel;
            selectTeam = _initTeam;

            InitTeamItem(_initTeam);

            RefreshProperty();
            InitTeamDetailItem();

            ALUGUICommon.setGameObjEnable(wnd.goResPoint, false);
            ALUGUICommon.setGameObjEnable(wnd.goGOInfo, false);
            ALUGUICommon.setGameObjEnable(wnd.goGarrison, false);

            ALUGUICommon.setGameObjEnable(wnd.goWallGarrision, false);

            ALUGUICommon.setGameObjEnable(wnd.goBattle, true);
            ALUGUICommon.setGameObjEnable(wnd.btnEdit, true);
        }

        public void InitToFightSeignior(int _initTeam, CityMap _cityMap)
        {
            // The seignior entry shows the window itself; InitToFightLevel does not, so its caller
            // must show it.
            showWnd();
            _m_BattleFightType = BattleFightType.Seignior;
            _m_CityMap = _cityMap;
            ShowFight(_initTeam);
        }

        public void InitToFightLevel(int _stageID, int _initTeam)
        {
            _m_BattleFightType = BattleFightType.Customs;
            _m_LocalStageID = _stageID;
            ShowFight(_initTeam);
        }

        /// <summary>
        /// Returns false before the mono exists, so callers can check without first opening the
        /// window.
        /// </summary>
        public bool GetBattleActive()
        {
            if ((null == wnd) || (null == wnd.goBattle))
                return false;
            return wnd.goBattle.activeSelf;
        }

        //打开诸侯
        private void BattleSeigniorCallBack(int _teamID)
        {
            selectTeam = _teamID;
            InitToFightSeignior(selectTeam, _m_CityMap);
            // InitToFightSeignior already shows the window, so this second showWnd repeats that
            // call.
            showWnd();
        }

        //打开据点
        private void BattlelevelCallBack(int _teamID)
        {
            selectTeam = _teamID;
            InitToFightLevel(_m_LocalStageID, selectTeam);
        }

        private void BtnBattleChangeOnClick(GameObject _go)
        {
            // A stage fight opens the editor on the current team, while the seignior fight opens
            // it on team 0. Each passes a callback that reopens the matching fight view.
            if (_m_BattleFightType == BattleFightType.Customs)
            {
                SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(selectTeam, BattlelevelCallBack);
            }
            else
            {
                SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(0, BattleSeigniorCallBack);
            }
        }

        private void BtnBattleLevelOnClick(GameObject _go)
        {
            // Both checks run before the entry flag is set, so a refused click can be retried.
            if (_m_Teaminfo.GetBattleTeamHeroCount() == 0)//防御武将 已经没有人了 不允许战斗
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("TeamNoHero"));
                return;
            }
            if (!_m_Teaminfo.SearchHeroHasSoldier())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("FailByZeroSoldier"));
                return;
            }

            // Set on the first accepted click and cleared only when the window is shown or hidden,
            // so repeated clicks cannot enter a second stage.
            if (!_m_IsEnterFight)
            {
                _m_IsEnterFight = true;
                if (_m_BattleFightType == BattleFightType.Customs)
                {
                    NewBattleStage _newBattleStage = new NewBattleStage(_m_LocalStageID, selectTeam);
                    _newBattleStage.enterStage();
                }
                else
                {
                    SeigniorBattleStage _seigniorBattleStage = new SeigniorBattleStage(selectTeam, _m_CityMap);
                    _seigniorBattleStage.enterStage();
                }
            }
        }

        private void BtnEditOnClick(GameObject _go)
        {
            // The window hides while the editor is open; HideWndCallBack reopens it on the same
            // position with the chosen team.
            hideWnd();
            SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(0, HideWndCallBack);
        }

        private void HideWndCallBack(int _teamID)
        {
            selectTeam = _teamID;
            // DefaultCallBack keeps the previous ground object, so the target preview stays the
            // same after editing.
            InitGroundMapInfo(ViewMarchingType.DefaultCallBack, _m_WorldEndPos, _teamID);
            showWnd();
        }

        private void EexpeditionChangeTeamCallBack(int _teamID)
        {
            selectTeam = _teamID;
            // The None view re-reads the ground object at the stored position and shows every team
            // tab.
            InitGroundMapInfo(ViewMarchingType.None, _m_WorldEndPos, _teamID);
            showWnd();
        }

        private void BtnEexpeditionChangeTeamOnClick(GameObject _go)
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(selectTeam, EexpeditionChangeTeamCallBack);
        }

        private void BtnHaloOnClick(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndHaloOverview, GUIMonoHaloOverview>.instance.ShowWnd(_m_Teaminfo.TeamHaloList);
        }

        private void BtnSkillLockOnClick1(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(_m_Skill1LockTip);
        }

        private void BtnSkillLockOnClick2(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(_m_Skill2LockTip);
        }
        private void BtnChangeTeamOnClick(GameObject _go)
        {
            // Used by the city-wall view; the callback reopens it with InitCityWallInfo on the
            // chosen team.
            SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(selectTeam, CityInfoCallBack);
        }

        private void CityInfoCallBack(int _teamID)
        {
            selectTeam = _teamID;
            showWnd();
            InitCityWallInfo(selectTeam);
        }

        private void BtnAutoSupplyOnClick(GameObject _go)
        {
            // Auto supply needs a Barracks building that is an ArmyBuildingModel; without one only
            // a tip is shown.
            ArmyBuildingModel _armyBuildingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;
            if (_armyBuildingModel == null)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TeamAllocateNoSBarracksTip"));
                return;
            }

            // A team that is not free to march gets its status tip instead of a request.
            if (!_m_Teaminfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_m_Teaminfo.GetMarchingStatusTip()));
                return;
            }

            // The request asks for the opposite of what the mark currently shows, so each click
            // toggles the setting.
            Singleton<BattleTeamMgr>.instance.RequestTeamAutoAllocation(selectTeam, !wnd.goMark.activeSelf, BtnSupplyCompleteCallBack);
        }

        private void BtnSupplyCompleteCallBack()
        {
            // The mark is not flipped yet, so an inactive mark means the setting was just turned
            // on and selects the AutoSetSucceed text. The mark is flipped afterwards.
            string _desc = !wnd.goMark.activeSelf ? "AutoSetSucceed" : "AutoSetFail";
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_desc));
            ALUGUICommon.setGameObjEnable(wnd.goMark, !wnd.goMark.activeSelf);
        }

        /// <summary>
        /// Both retreat buttons send the same withdraw request for the selected team's index.
        /// </summary>
        private void BtnRetreatGarrisionOnClick(GameObject _go)
        {
            Singleton<WorldMapMgr>.instance.RequestWithdrawGarrisonWall(_m_Teaminfo.index, WithdrawGarrisonWallCallBack);
        }

        private void BtnCityWallRetreatOnClick(GameObject _go)
        {
            Singleton<WorldMapMgr>.instance.RequestWithdrawGarrisonWall(_m_Teaminfo.index, WithdrawGarrisonWallCallBack);
        }

        private void BtnCityWallOnClick(GameObject _go)
        {
            // Sends the whole team snapshot; the callback closes the window and shows a success
            // tip.
            Singleton<WorldMapMgr>.instance.RequestGarrisonWall(_m_Teaminfo, GarrisonWallCallBack);
        }

        private void WithdrawGarrisonWallCallBack()
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CancelGarrisonSucceed"));
        }

        private void GarrisonWallCallBack()
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("GarrisonSucceed"));
        }

        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }

        private void BtnDefendCityRecallOnClick(GameObject _go)
        {
            string content = SLGLanguageSqlite.instance.GetLanguage("ConfirmRetreat");
            // The cancel request is sent only after the player confirms; its callback shows a tip
            // and closes the window.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(content, () =>
            {
                Singleton<WorldMapMgr>.instance.RequestMarchCancle(selectTeam, DefendCityRecallCallBack);
            });
        }

        private void DefendCityRecallCallBack()
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("StartMarch"));
            hideWnd();
        }

        /// <summary>
        /// 出征
        /// </summary>
        /// <param name="_go"></param>
        private void BtnBattleOnClick(GameObject _go)
        {
            // Checks run in order: the team has a hero, a hero has soldiers, and the team is free
            // to march. The first one that fails shows its tip and stops.
            if (_m_Teaminfo.GetBattleTeamHeroCount() == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GoFailByTeamNoHero"));
                return;
            }
            if (!_m_Teaminfo.SearchHeroHasSoldier())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("FailByZeroSoldier"));
                return;
            }

            if (!_m_Teaminfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_m_Teaminfo.GetMarchingStatusTip()));
                return;
            }

            // A garrisoned team must confirm leaving first; the prompt shows the team's index + 1.
            if (_m_Teaminfo.MarchingStatu == MarchingStatus.Garrison)
            {
                string content = SLGLanguageSqlite.instance.getLanguage("GarrisonOut", _m_Teaminfo.index + 1);
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(content, () =>
                {
                    StartMarching();
                });
            }
            else
            {
                StartMarching();
            }
        }

        /// <summary>
        /// 开始行军
        /// </summary>
        private void StartMarching()
        {
            // Without a ground target nothing is sent, and the window stays open.
            if (groundMapObjectData == null) return;

            switch (groundMapObjectData.mapObjectElement)
            {
                case MapObjectElement.Monster:
                    ItemInfo _itemInfo = new ItemInfo(Singleton<ItemMgr>.instance.GetItemID(EnumItemType.HuntToken));
                    // A monster march needs at least _m_ExpendItemNum hunt tokens. If short, a tip
                    // names the item and no request is sent.
                    if (_itemInfo.count < _m_ExpendItemNum)
                    {
                        string itemName = SLGLanguageSqlite.instance.getLanguage(_itemInfo.itemRef.NameKey);
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("LackOfItem", itemName));
                    }
                    else
                        Singleton<WorldMapMgr>.instance.RequestMarchMonster(new DLMapPos(_m_WorldEndPos), selectTeam);
                    break;
                case MapObjectElement.WorldCity:
                    // If war tokens are short, GetMinResBundleId is called and the method returns
                    // without hiding the window.
                    if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.WarToken) < _m_ExpendItemNum)
                    {
                        Singleton<ItemMgr>.instance.GetMinResBundleId(EnumItemType.WarToken, true);
                        return;
                    }
                    WorldCityInfo _cityInfo = Singleton<WorldMapCityMgr>.instance.WorldCityDic[groundMapObjectData.relateId];
                    WorldCityGridInfo _cityGridInfo = _cityInfo.gridInfoList[groundMapObjectData.gridID - 1];
                    // A grid owned by the player's guild is garrisoned and any other grid is
                    // attacked. Each request is sent only if the manager's check passes, but the
                    // window hides either way.
                    if (_cityGridInfo.ownGuildId != 0 && _cityGridInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId)
                    {
                        if (Singleton<WorldMapCityMgr>.instance.CheckWorldCityGarrison(_cityInfo, groundMapObjectData.gridID))
                            Singleton<WorldMapMgr>.instance.RequestWorldCityMarchGarrison(selectTeam, groundMapObjectData.relateId, groundMapObjectData.gridID);
                    }
                    else
                    {
                        if (Singleton<WorldMapCityMgr>.instance.CheckWorldCityAttack(_cityInfo))
                            Singleton<WorldMapMgr>.instance.RequestMarchWorldCityHitCastleRes(selectTeam, groundMapObjectData.relateId, groundMapObjectData.gridID);
                    }
                    hideWnd();
                    break;
                case MapObjectElement.City:
                    if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.WarToken) < _m_ExpendItemNum)
                    {
                        Singleton<ItemMgr>.instance.GetMinResBundleId(EnumItemType.WarToken, true);
                        return;
                    }
                    // A player city is only marched on if TargetInfo found it at the position.
                    // Enemy cities are attacked and friendly ones garrisoned.
                    if (_m_CurCityInfo != null)
                    {
                        if (IsEnemyGuild(_m_CurCityInfo.getGuildId()))
                            Singleton<WorldMapMgr>.instance.RequestMarchHitCastleRes(_m_CurCityInfo.getUid(), _m_WorldEndPos, selectTeam);
                        else
                            Singleton<WorldMapMgr>.instance.RequestMarchGarrison(_m_CurCityInfo.getUid(), _m_WorldEndPos, selectTeam);
                    }
                    break;
                default:
                    if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.WarToken) < _m_ExpendItemNum)
                    {
                        Singleton<ItemMgr>.instance.GetMinResBundleId(EnumItemType.WarToken, true);
                        return;
                    }
                    // Gathering targets a known resource at the position first. Otherwise it falls
                    // back to the simulated resource, which is only used when it is showing, sits
                    // at this same position and has no march on it yet.
                    if (Singleton<WorldMapResource>.instance.ResourceDic.ContainsKey(_m_WorldEndPos))
                    {
                        ResourceInfo _info = Singleton<WorldMapResource>.instance.ResourceDic[_m_WorldEndPos];
                        Singleton<WorldMapMgr>.instance.RequestMarchCollection(new DLMapPos(_m_WorldEndPos), selectTeam, _info.ID);
                    }
                    else if (Singleton<WorldMapResource>.instance.showSimulateResource() && _m_WorldEndPos == Singleton<WorldMapResource>.instance.simulateResourceVec)
                    {
                        if (Singleton<WorldMapResource>.instance.simulateStatus != MarchingStatus.None)
                        {
                            Debug.LogError("已经有模拟行军的");
                            break;
                        }
                        Singleton<WorldMapMgr>.instance.RequestMarchCollection(new DLMapPos(_m_WorldEndPos), selectTeam, Singleton<WorldMapResource>.instance.simulateResource.ID);
                    }
                    else
                        Debug.LogError("找不到对应资源信息！");
                    break;
            }
        }

        private void BtnRetreatOnClick(GameObject _go)
        {
            string content = SLGLanguageSqlite.instance.GetLanguage("ConfirmRetreat");
            // Retreat asks for confirmation first; the cancel request's callback shows the start
            // tip and closes the window.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(content, () =>
            {
                Singleton<WorldMapMgr>.instance.RequestMarchCancle(selectTeam, DefendCityRecallCallBack);
            });
        }
    }
}
