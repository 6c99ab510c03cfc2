/*
 * Controls one hero line of the allocation window: the hero icon, the soldier type label and
 * icons, a quantity slider, and buttons that step through the soldier types of the hero's army
 * kind. InitInfo loads the hero and type, and SetArmyInfo redraws the line from _m_SoilderID and
 * _m_Troop. Slider moves take soldiers from the parent window's reserve through
 * GUIWndTeamAllocate.instance and post the weight change. Type switches move counts within the
 * parent's team availability. The parent reads the result through GetActorSoldierInfo,
 * GetSoldierID and GetTroop.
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
    /// 兵种控件组
    /// </summary>
    public partial class GUIWndTeamAllocateItem : _ATALBasicUISubWnd<GUIMonoTeamAllocateItem>
    {
        public GUIWndTeamAllocateItem(GUIMonoTeamAllocateItem _wnd) : base(_wnd)
        {
            _m_SoliderIDList = new List<int>();
            // A single info object is created here and refilled on each GetActorSoldierInfo call.
            _m_ActorSoldierInfo = new GC2GS_ActorSoldierInfo();
            gUIWndHeroIconItem = new GUIWndHeroIconItem(wnd.heroIconItem);
            armIcon = new WCGGuiWndSprite(wnd.imgSoldierIcon);
            soldierFrameIcon = new WCGGuiWndSprite(wnd.imgSoldierFrame);


        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnSoldier, BtnSoldierOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnLeft, BtnLeftOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnRifht, BtnRifhtOnClick);
        }
        protected override void _onShowWnd()
        {
            // The soldier-change message and the slider listener are only active while the line is
            // shown.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SINGLESOLIDER, UpdateEquipsolider);
            wnd.sldQuantity.onValueChanged.AddListener(SliderSelectNum_OnValueChange);
        }
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SINGLESOLIDER, UpdateEquipsolider);
            // This removes every listener on the slider's onValueChanged, not only the one added
            // on show.
            wnd.sldQuantity.onValueChanged.RemoveAllListeners();
        }

        protected override void _onDiscard()
        {
            if (armIcon != null) armIcon.discard();
            if (soldierFrameIcon != null) soldierFrameIcon.discard();
            armIcon = null;
            soldierFrameIcon = null;

            if (gUIWndHeroIconItem != null)
            {
                gUIWndHeroIconItem.discard();
                gUIWndHeroIconItem = null;
            }
        }

        protected override void _onReset()
        {
            if (armIcon != null) armIcon.discardTexture();
            if (soldierFrameIcon != null) soldierFrameIcon.discardTexture();
        }
        /// <summary>
        /// 值发生变化
        /// </summary>
        /// <param name="_value"></param>
        private void SliderSelectNum_OnValueChange(float _value)
        {
            // The slider fraction is turned into a soldier count, and the step is the change from
            // the last applied count. For example, with maxNum 200 and a value of 0.25 the count
            // is 50, and with oldNum 40 the step is 10.
            var _newNum = Mathf.RoundToInt(_value * maxNum);
            var _selectValue = _newNum - oldNum;
            if (_selectValue == 0)
            {
                return;
            }
            var _backSolider = GUIWndTeamAllocate.instance.GetBackupsCanUseArm(armLevelData.Id);
            // Increases are capped by the reserve for this type. For example, a step of 10 with 6
            // in reserve becomes 6.
            _selectValue = Mathf.Min(_selectValue, _backSolider);

            //已经没有备用兵了
            if (_selectValue >= 0 && _backSolider <= 0)
            {
                // With nothing left in the reserve, an upward move is undone by putting the slider
                // back at the last applied count.
                wnd.sldQuantity.value = oldNum/maxNum;
                return;
            }
            
            int _newTroop = oldNum + _selectValue;
            //更新兵数量
            ALUGUICommon.setLabelTxt(wnd.txtHasSoldierQuantity, _newTroop);
            //更新重量
            var _singleArmyW = BattleTeamMgr.instance.GetSingleArmyWeight(armLevelData.Id);
            var _AddArmyW = _selectValue * _singleArmyW;
            // oldNum and _m_Troop move together, so the next slider change is measured from this
            // count.
            oldNum = _m_Troop = _newTroop;
            //更新备用兵数量
            GUIWndTeamAllocate.instance.AddBackupsCanUseArm(armLevelData.Id, _selectValue);
            //修改总重量并更新UI
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAMTROOPS_CHANGE, new SlgMsgTeamTroopsChg(_selectValue, -_AddArmyW));
        }
        /// <summary>
        /// 更新兵界面
        /// </summary>
        /// <param name="_objs"></param>
        void UpdateEquipsolider(object _objs)
        {
            AllotSoliderInfo _enHeroInfo = (AllotSoliderInfo)_objs;
            // Every line receives this message, and only the line whose hero matches updates its
            // type and count.
            if (_m_HeroID == _enHeroInfo.HeroID)
            {
                _m_SoilderID = _enHeroInfo.SoliderID;
                _m_Troop = _enHeroInfo.SoliderNum;
                SetArmyInfo();
            }
        }


        /// <summary>
        /// 设置兵数量
        /// </summary>
        /// <param name="_soliderNum"></param>
        public void SetSoliderVale(int _soliderNum)
        {
            _m_Troop = _soliderNum;
            selectNum = _soliderNum;
            // oldNum is set before the slider value. If setting the value raises onValueChanged,
            // the handler then finds no step and does not touch the reserve or the weight.
            oldNum = selectNum;
            wnd.sldQuantity.value = maxNum == 0 ? 0 : selectNum/maxNum;
            ALUGUICommon.setLabelTxt(wnd.txtHasSoldierQuantity, _m_Troop);
        }
        /// <summary>
        /// 初始化该控件
        /// </summary>
        /// <param name="_teamInfo"></param>
        /// <param name="_heroID">英雄ID</param>
        /// <param name="_equipID">装备ID</param>
        /// <param name="_troopNum">数量</param>
        public void InitInfo(BattleTeamInfo _teamInfo, int _heroID, int _equipID, int _troopNum)
        {
            _m_HeroID = _heroID;
            _m_SoilderID = _equipID;
            _m_Troop = _troopNum;
            // actorData is kept because SetArmyInfo reads its ArmyKindtype to list the selectable
            // soldier types.
            actorData = ActorTable.ActorsByKey(_heroID);
            armLevelData = ActorLvlTable.ActorLvlsByKey(_equipID);
            var _hero = BizHero.GetDataHero(_heroID);
            gUIWndHeroIconItem.SetItemInfo(_hero.hero_id, _hero.Level, _hero.StarLevel);
            // The slider cannot be moved for teams whose army is set automatically.
            wnd.sldQuantity.interactable = !_teamInfo.IsAutoBattleArmy;
            SetArmyInfo();
        }
        /// <summary>
        /// 设置军队信息
        /// </summary>
        private void SetArmyInfo()
        {
            var _actor = ActorTable.ActorsByKey(_m_SoilderID);
            var _soldierDoc = SoliderDocTable.SoliderDocsByKey(_m_SoilderID);
            var _scienceModel = ScienceModel.instance.GetCurrentScienceItemModelBySciencId(
                _soldierDoc.LevelScienceId);
            StructGuildFlag _flag = StringUtil.GetArmyFrameTexture(_actor.HeroQuality);
            string _name = SLGLanguageSqlite.instance.GetLanguage(_actor.Name);
            // A science level above 0 is appended to the name, so level 3 shows as the name
            // followed by "+3".
            string _richName = (_scienceModel == null || _scienceModel.RefData.ScienceLv == 0)
                ? _name
                : StringUtil.StringBuild(_name, "+", _scienceModel.RefData.ScienceLv);
            ALUGUICommon.setLabelTxt(wnd.txtSoldierType,
                TransitionUtil.GetHeroQualityString(_actor.HeroQuality, _richName));

            armIcon.setTexture(_actor.Icon.Value.MainId, _actor.Icon.Value.SubId);
            soldierFrameIcon.setTexture(_flag.MainId, _flag.SubId);
            // The slider's full range is the hero's maximum troop count.
            maxNum = HeroModule.BizHero.GetMaxTroops(_m_HeroID);

            selectNum = _m_Troop;
            oldNum = selectNum;
            wnd.sldQuantity.value = maxNum == 0 ? 0 : selectNum/maxNum;
            ALUGUICommon.setLabelTxt(wnd.txtMaxSoldierQuantity, maxNum);
            ALUGUICommon.setLabelTxt(wnd.txtHasSoldierQuantity, _m_Troop);

            // The selectable types come from the hero's army kind. The left or right button is
            // hidden when the current type is first or last, and _m_CurIndex records its position
            // for the switch buttons.
            TransitionUtil.GetHeroArmyKindtypeSoliderID(actorData.ArmyKindtype, ref _m_SoliderIDList);
            var _isMin = _m_SoilderID == _m_SoliderIDList[0];
            var _isMax = _m_SoilderID == _m_SoliderIDList[_m_SoliderIDList.Count - 1];
            ALUGUICommon.setGameObjEnable(wnd.btnLeft, !_isMin);
            ALUGUICommon.setGameObjEnable(wnd.btnRifht, !_isMax);
            _m_CurIndex = _m_SoliderIDList.FindIndex(x => x == _m_SoilderID);
        }


        #region 内部函数

        /// <summary>
        /// 选择按键
        /// </summary>
        /// <param name="_go"></param>
        private void BtnSoldierOnClick(GameObject _go)
        {
            GUIWndSoliderSelect.instance.ShowWnd(_m_HeroID, _m_SoilderID, _m_Troop);
        }
        /// <summary>
        /// 向左切换
        /// </summary>
        /// <param name="_go"></param>
        private void BtnLeftOnClick(GameObject _go)
        {
            //减掉上一个兵种分配的数量
            GUIWndTeamAllocate.instance.SetTeamCanUseArm(_m_SoilderID, -_m_Troop);
            // The index is clamped, so stepping left from the first type stays on it.
            _m_SoilderID = _m_SoliderIDList[Mathf.Clamp(_m_CurIndex - 1, 0, _m_SoliderIDList.Count - 1)];
            //更新当前兵可用数量
            var _num = (int)Mathf.Min(BizHero.GetMaxTroops(_m_HeroID), GUIWndTeamAllocate.instance.GetTeamCanUseArm(_m_SoilderID));
            // The new type takes the smaller of the hero's max troops and the team's usable count
            // of that type. For example, with max 100 and 150 usable it takes 100, and 50 stays
            // usable.
            GUIWndTeamAllocate.instance.SetTeamCanUseArm(_m_SoilderID, _num);
            _m_Troop = _num;
            SetArmyInfo();
        }
        /// <summary>
        /// 向右切换
        /// </summary>
        /// <param name="_go"></param>
        private void BtnRifhtOnClick(GameObject _go)
        {
            // The index is clamped, so stepping right from the last type stays on it.
            int _index = Mathf.Clamp(_m_CurIndex + 1, 0, _m_SoliderIDList.Count - 1);

            // The switch happens only when SoliderIsLock returns true for the next type. Otherwise
            // a tip is shown and nothing changes.
            if (TransitionUtil.SoliderIsLock(_m_SoliderIDList[_index]))
            {
                //减掉上一个兵种分配的数量
                GUIWndTeamAllocate.instance.SetTeamCanUseArm(_m_SoilderID, -_m_Troop);
                _m_SoilderID = _m_SoliderIDList[_index];
                //更新当前兵可用数量
                var _num = (int)Mathf.Min(BizHero.GetMaxTroops(_m_HeroID),
                    GUIWndTeamAllocate.instance.GetTeamCanUseArm(_m_SoilderID));
                GUIWndTeamAllocate.instance.SetTeamCanUseArm(_m_SoilderID, _num);
                _m_Troop = _num;
                SetArmyInfo();
            }
            else
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SoldierLocked"));
            }
        }
        #endregion

        #region 提供数据
        /// <summary>
        /// 获得士兵信息
        /// </summary>
        /// <returns></returns>
        public GC2GS_ActorSoldierInfo GetActorSoldierInfo()
        {
            // The same object is refilled and returned each time, so an earlier result reflects
            // the latest values.
            _m_ActorSoldierInfo.setActorId(_m_HeroID);
            _m_ActorSoldierInfo.setQuanity(_m_Troop);
            _m_ActorSoldierInfo.setType(_m_SoilderID);
            return _m_ActorSoldierInfo;
        }
        /// <summary>
        /// 获得兵ID
        /// </summary>
        /// <returns></returns>
        public int GetSoldierID()
        {
            return _m_SoilderID;
        }
        /// <summary>
        /// 获得兵的数量
        /// </summary>
        /// <returns></returns>
        public int GetTroop()
        {
            return _m_Troop;
        }
        #endregion
    }
}
