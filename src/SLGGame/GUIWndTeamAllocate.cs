/*
 * Runs the troop allocation window for one battle team. ShowWnd loads the team info and total
 * weight, builds the per-soldier-type counts in InitArmy, then fills one item line per hero. The
 * item lines reach two dictionaries through GUIWndTeamAllocate.instance. One holds reserve counts
 * outside the team. The other holds counts this team may use, which is team stock plus reserve.
 * Slider moves on the lines post UPDATE_TEAMTROOPS_CHANGE, and this window applies them to the
 * weight label while it is shown. Confirm sends each line's hero, type and quantity through
 * BattleTeamMgr, and the auto button spreads all usable soldiers over the heroes.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using HeroModule;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 兵力分配界面
    /// </summary>
    public partial class GUIWndTeamAllocate : SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>
    {
        /// <summary>
        /// 该值保存着团队的兵种分配信息
        /// </summary>
        private List<GC2GS_ActorSoldierInfo> _m_AllotSoliderInfoList = new List<GC2GS_ActorSoldierInfo>();
        /// <summary>
        /// 团队名称列表
        /// </summary>
        private List<int> _m_TeampList = new List<int>();

        /// <summary>
        /// 每种兵种备用总数
        /// </summary>
        private Dictionary<int,int> _m_BackupsCanUseArmy = new Dictionary<int, int>();

        /// <summary>
        /// 每种兵种在此队伍中的总备用数
        /// </summary>
        private Dictionary<int,int> _m_TeamCanUseArmy = new Dictionary<int, int>();

        /// <summary>
        /// 队伍英雄信息列表
        /// </summary>
        private List<TeamHeroInfo> _heroID = new List<TeamHeroInfo>();

        public GUIWndTeamAllocate() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoTeamAllocate.assetPath; }
        }
        protected override string _monoObjName
        {
            get { return GUIMonoTeamAllocate.objName; }
        }
        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }
        /// <summary>
        /// 招募后清空备用数量的字典
        /// </summary>
        public void CleanBackupsCanUseArm()
        {
            // The keys are copied into a list before the loop, so the dictionary is not written
            // while its key collection is being enumerated. Every type stays in the dictionary,
            // but each count becomes 0.
            _m_TeampList.Clear();
            _m_TeampList.AddRange(_m_BackupsCanUseArmy.Keys);
            for (int i = 0; i < _m_TeampList.Count; i++)
            {
                _m_BackupsCanUseArmy[_m_TeampList[i]] = 0;
            }
        }
        /// <summary>
        /// 获得兵种在该团队中的可用数量
        /// </summary>
        /// <param name="_armyID">兵种ID</param>
        /// <returns></returns>
        public int GetTeamCanUseArm(int _armyID)
        {
            // An unknown soldier type reads as 0 rather than throwing.
            var _num = 0;
            if (_m_TeamCanUseArmy.ContainsKey(_armyID))
            {
                _num = _m_TeamCanUseArmy[_armyID];
            }
            return _num;
        }

        public void SetTeamCanUseArm(int _armyID, int _num)
        {
            if (_m_TeamCanUseArmy.ContainsKey(_armyID))
            {
                // The count is reduced by _num, and a negative _num gives soldiers back. For
                // example, 50 with _num 1 gives 49, and 49 with _num -20 gives 69. An unknown type
                // is ignored and no entry is created.
                _m_TeamCanUseArmy[_armyID] -= _num;
            }
        }
        /// <summary>
        /// 获得兵种团队外可用数量
        /// </summary>
        /// <param name="_armyID">兵种ID</param>
        /// <returns></returns>
        public int GetBackupsCanUseArm(int _armyID)
        {
            var _num = 0;
            if (_m_BackupsCanUseArmy.ContainsKey(_armyID))
            {
                _num = _m_BackupsCanUseArmy[_armyID];
            }
            return _num;
        }
        /// <summary>
        /// 从兵种团队外可用数量中扣除分配的数量
        /// </summary>
        /// <param name="_armyID">兵种ID</param>
        /// <param name="_num">数量</param>
        public void AddBackupsCanUseArm(int _armyID, int _num)
        {
            if (_m_BackupsCanUseArmy.ContainsKey(_armyID))
            {
                // Despite the name, this subtracts. A positive slider step lowers the reserve, and
                // a negative step returns soldiers to it.
                _m_BackupsCanUseArmy[_armyID] -= _num;
            }
        }

        protected override void _onShowWnd()
        {
            // The handler is registered on show and removed on hide, so weight messages from item
            // sliders only change the label while this window is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAMTROOPS_CHANGE, UpdateTeamTroopChg);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAMTROOPS_CHANGE, UpdateTeamTroopChg);
        }
        /// <summary>
        /// 更新兵种重量
        /// </summary>
        /// <param name="_objs"></param>
        void UpdateTeamTroopChg(object _objs)
        {
            SlgMsgTeamTroopsChg _msg = (SlgMsgTeamTroopsChg)_objs;
            // Item lines send the negated weight change, so subtracting it raises the total when
            // soldiers are added. For example, a total of 100 with weightValue -20 becomes 120.
            // The clamp keeps the total from going below 0.
            _m_AllWeight = Mathf.Clamp(_m_AllWeight - _msg.weightValue, 0, float.MaxValue);
            ALUGUICommon.setLabelTxt(wnd.txtWeight, Mathf.FloorToInt(_m_AllWeight));
        }
        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Each item sub-window is discarded and its slot nulled before the list is cleared.
            for (int _idx = 0; _idx < _m_TeamAllocateItemList.Count; _idx++)
            {
                _m_TeamAllocateItemList[_idx].discard();
                _m_TeamAllocateItemList[_idx] = null;
            }
            _m_TeamAllocateItemList.Clear();
        }

        protected override void _onWndInitDone()
        {
            if (wnd == null)
            {
                return;
            }
            // This creates one wrapper per item mono that exists at init. RefreshHeroList adds
            // more wrappers when a team has more heroes.
            _m_TeamAllocateItemList = new List<GUIWndTeamAllocateItem>();
            for (int _idx = 0; _idx < wnd.teamAllocateItemList.Count; _idx++)
            {
                _m_TeamAllocateItemList.Add(new GUIWndTeamAllocateItem(wnd.teamAllocateItemList[_idx]));
            }
            ALUGUICommon.combineBtnClick(wnd.btnSwitchSolider, BtnSwitchSoliderOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnAddSoldier, BtnAddSoldierOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnAutoAddSoldier, BtnAutoAddSoldierOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnClosed, BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnQuery, BtnQueryOnClick);
        }

        public void ShowWnd(int _teamID)
        {
            // The team info and weight must be set before the steps below, because RefreshHeroList
            // and the auto-button toggle read _m_TeamInfo.
            _m_TeamID = _teamID;
            _m_TeamInfo = BattleTeamMgr.instance.GetBattleTeamInfo(_m_TeamID);
            _m_AllWeight = _m_TeamInfo.TotalWeight;
            showWnd();
            InitArmy();
            // The auto-fill button is hidden for teams whose army is set automatically.
            ALUGUICommon.setGameObjEnable(wnd.btnAutoAddSoldier, !_m_TeamInfo.IsAutoBattleArmy);
            ALUGUICommon.setLabelTxt(wnd.txtWeight, _m_AllWeight);
            RefreshHeroList();
        }

        /// <summary>
        /// 刷新英雄列表
        /// </summary>
        public void RefreshHeroList()
        {
            // Item windows are matched to heroes by index, so teamAllocateItemList needs at least
            // as many entries as HeroList: a slot past the last line gets a copy of the first.
            for (var idx = 0; idx < _m_TeamInfo.HeroList.Count; idx++)
            {
                while (idx >= wnd.teamAllocateItemList.Count)
                {
                    GUIMonoTeamAllocateItem line = UnityEngine.Object.Instantiate(wnd.teamAllocateItemList[0], wnd.teamAllocateItemList[0].transform.parent);
                    wnd.teamAllocateItemList.Add(line);
                    _m_TeamAllocateItemList.Add(new GUIWndTeamAllocateItem(line));
                }
                // A HeroID of 0 marks an empty slot, and its line is hidden. Lines at or past
                // HeroList.Count are not touched here.
                if (_m_TeamInfo.HeroList[idx].HeroID != 0)
                {
                    ALUGUICommon.setGameObjEnable(wnd.teamAllocateItemList[idx], true);
                    _m_TeamAllocateItemList[idx].InitInfo(_m_TeamInfo, _m_TeamInfo.HeroList[idx].HeroID,
                        _m_TeamInfo.HeroList[idx].ArmyType, _m_TeamInfo.HeroList[idx].ArmyQuanity);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.teamAllocateItemList[idx], false);
                }
            }
        }
        /// <summary>
        /// 切换兵种按键
        /// </summary>
        /// <param name="_go"></param>
        private void BtnSwitchSoliderOnClick(GameObject _go)
        {
            // This window hides before the soldier-switch window opens for the same team.
            hideWnd();
            GUIWndTeamSwitchSolider.instance.ShowWin(_m_TeamID);
        }
        /// <summary>
        /// 确定按键
        /// </summary>
        /// <param name="_go"></param>
        private void BtnAddSoldierOnClick(GameObject _go)
        {
            _m_AllotSoliderInfoList.Clear();

            for (int _idx = 0; _idx < _m_TeamAllocateItemList.Count; _idx++)
            {
                GC2GS_ActorSoldierInfo _msgData = _m_TeamAllocateItemList[_idx].GetActorSoldierInfo();
                // Lines whose hero id is 0 are skipped. Each entry added is the line's own reused
                // info object, not a copy.
                if (_msgData.getActorId() != 0)
                {
                    _m_AllotSoliderInfoList.Add(_m_TeamAllocateItemList[_idx].GetActorSoldierInfo());
                }
            }

            BattleTeamMgr.instance.RequestAutoSetActorSoldiers(_m_TeamID, _m_AllotSoliderInfoList, null);
            hideWnd();
        }
        /// <summary>
        /// 初始化兵可用数量
        /// </summary>
        private void InitArmy()
        {
            // Both maps are cleared and refilled through ref. Reserve counts are then folded into
            // the team counts. For example, a team with 30 of type 5 and a reserve of 20 gets 50.
            // A type found only in the reserve, with 10, gets 10.
            _m_BackupsCanUseArmy.Clear();
            _m_TeamCanUseArmy.Clear();
            BattleTeamMgr.instance.GetALLBackupsCanUseArmy(ref _m_BackupsCanUseArmy);
            BattleTeamMgr.instance.GetTeamCanUseArmy(_m_TeamID, ref _m_TeamCanUseArmy);
            foreach (var _key in _m_BackupsCanUseArmy)
            {
                //如果已经包含了类型
                if (_m_TeamCanUseArmy.ContainsKey(_key.Key))
                {
                    _m_TeamCanUseArmy[_key.Key] += _key.Value;
                }
                else
                {
                    _m_TeamCanUseArmy.Add(_key.Key, _key.Value);
                }
            }
        }
        /// <summary>
        /// 自动添加士兵
        /// </summary>
        /// <param name="_go"></param>
        private void BtnAutoAddSoldierOnClick(GameObject _go)
        {
            // The weight is reset to zero and rebuilt at the end from the soldiers each hero then
            // carries, as values set by SetSoliderVale send no weight message.
            _m_AllWeight = 0;
            InitArmy();
            // The first pass gives each hero one soldier of its type if any are usable, and sets
            // that line to exactly 1. This way a hero later in the list is not left empty because
            // an earlier hero took everything.
            for (int _idx = 0; _idx < _m_TeamInfo.HeroList.Count; _idx++)
            {
                if (_m_TeamInfo.HeroList[_idx].HeroID != 0)
                {
                    int _id = _m_TeamAllocateItemList[_idx].GetSoldierID();
                    var _num = GetTeamCanUseArm(_id);
                    if (_num == 0)
                    {
                        continue;
                    }
                    //每个兵种至少分配一个
                    SetTeamCanUseArm(_id, 1);
                    _m_TeamAllocateItemList[_idx].SetSoliderVale(1);
                }
            }
            // The second pass tops each line up to the smaller of the hero's max troops and what
            // it holds plus what is still usable.
            for (int _idx = 0; _idx < _m_TeamInfo.HeroList.Count; _idx++)
            {
                if (_m_TeamInfo.HeroList[_idx].HeroID != 0)
                {
                    int _id = _m_TeamAllocateItemList[_idx].GetSoldierID();
                    var _num = GetTeamCanUseArm(_id);
                    //兵数量为0则不需要进行分配
                    if (_num == 0)
                    {
                        continue;
                    }

                    var max = (int)BizHero.GetMaxTroops(_m_TeamInfo.HeroList[_idx].HeroID);
                    var _hasNum = _m_TeamAllocateItemList[_idx].GetTroop();
                    // For example, with max 100, 40 usable and 1 held, the line is set to 41 and
                    // 40 is taken from the usable count. With max 100, 200 usable and 1 held, it
                    // is set to 100 and 99 is taken.
                    var _sliderNum = Mathf.Min(max, _num + _hasNum);
                    _m_TeamAllocateItemList[_idx].SetSoliderVale(_sliderNum);
                    //设置掉可用兵中分配出去的数量
                    SetTeamCanUseArm(_id, _sliderNum - _hasNum);
                }
            }
            //分配完毕后清空备用数量
            CleanBackupsCanUseArm();
            // The weight is rebuilt as the sum of troop count times the single-soldier weight of
            // each filled line's soldier type.
            for (int _idx = 0; _idx < _m_TeamInfo.HeroList.Count; _idx++)
            {
                if (_m_TeamInfo.HeroList[_idx].HeroID != 0)
                {
                    _m_AllWeight += _m_TeamAllocateItemList[_idx].GetTroop() * BattleTeamMgr.instance.GetSingleArmyWeight(_m_TeamAllocateItemList[_idx].GetSoldierID());
                }
            }
            // The weight label shows the total rounded down to a whole number.
            ALUGUICommon.setLabelTxt(wnd.txtWeight, Mathf.FloorToInt(_m_AllWeight));
        }

        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }
        private void BtnQueryOnClick(GameObject _go)
        {
            // Opens the soldier query window while this window stays open.
            GUIWndTeamSoliderQuery.instance.ShowWnd();
        }
    }
}
