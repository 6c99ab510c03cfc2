/*
 * Shows the per-hero statistics of one arena battle for two teams side by side. ShowWin stores
 * both teams' server hero lists, opens the window, fills in the names and win/lose labels, then
 * turns on the output toggle. While its listener is attached between show and hide, each of the
 * three toggles calls RefreshHeroInfo with its statistic. RefreshHeroInfo scales every hero's bar
 * against the largest value in either team and passes the values to the slot wrappers built at
 * init. Hiding detaches the listeners before turning the toggles off, so the reset draws nothing.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using SLGBattle;
using System.Linq;
using SLGGame.RefData;

namespace SLGGame
{
    // 竞技场战斗详情
    public partial class GUIWndArenaDetails : SLGBasicUIWnd<GUIWndArenaDetails, GUIMonoArenaDetails>
    {
        public GUIWndArenaDetails() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
            // The wrapper lists are created here because _onWndInitDone fills them. Their order
            // matches the window's item lists, and RefreshHeroInfo relies on this to pair wrapper
            // i with slot object i.
            _m_MyHeroDetailsItemList = new List<GUIWndArenaHeroDetailsItem>();
            _m_EnemyHeroDetailsItemList = new List<GUIWndArenaHeroDetailsItem>();
        }
        #region SLGBasicUIWnd实现
        protected override string _monoAssetPath
        {
            get { return GUIMonoArenaDetails.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoArenaDetails.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            // Each prefab slot is wrapped once. The slot count caps how many heroes each side can
            // show, and RefreshHeroInfo ignores any extra server entries.
            for (int i = 0; i < wnd.MyArenaHeroDetailsItem.Count; i++)
            {
                _m_MyHeroDetailsItemList.Add(new GUIWndArenaHeroDetailsItem(wnd.MyArenaHeroDetailsItem[i]));
            }

            for (int i = 0; i < wnd.EnemyArenaHeroDetailsItem.Count; i++)
            {
                _m_EnemyHeroDetailsItemList.Add(new GUIWndArenaHeroDetailsItem(wnd.EnemyArenaHeroDetailsItem[i]));
            }

            ALUGUICommon.combineBtnClick(wnd.btnClosed, BtnClosedOnClick);
        }

        protected override void _onShowWnd()
        {
            // Listeners exist only while the window is shown, and each handler acts only when its
            // toggle turns on.
            wnd.btnCure.onValueChanged.AddListener(BtnCureOnClick);
            wnd.btnOutput.onValueChanged.AddListener(BtnOutputOnClick);
            wnd.btnSufferinjury.onValueChanged.AddListener(BtnSufferinjuryOnClick);
        }

        protected override void _onHideWnd()
        {
            // Listeners are removed before the toggles are turned off, so the reset fires no
            // refresh. Leaving all three toggles off also makes the next ShowWin's isOn = true a
            // real value change, which a Unity Toggle needs before it raises onValueChanged.
            wnd.btnCure.onValueChanged.RemoveAllListeners();
            wnd.btnOutput.onValueChanged.RemoveAllListeners();
            wnd.btnSufferinjury.onValueChanged.RemoveAllListeners();

            wnd.btnCure.isOn = false;
            wnd.btnOutput.isOn = false;
            wnd.btnSufferinjury.isOn = false;
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _m_EnemyHeroDetailsItemList.Clear();
            _m_MyHeroDetailsItemList.Clear();
        }
        #endregion

        public void ShowWin(bool _isWin, string _enemyName, List<HeroServerData> _enemyList, List<HeroServerData> _myList, bool _IsAttacker = true)
        {
            // The lists are stored first because the toggle turned on at the end of this method
            // refreshes from them.
            _m_EnemyListServerData = _enemyList;
            _m_MyListServerData = _myList;
            showWnd();
            // Names and result are put in the attacker's view, so the "my" labels show the
            // attacker. Example: the player defended and won (_IsAttacker false, _isWin true). The
            // attacker name becomes _enemyName and the defender name the player's, and _isWin
            // becomes false, so the attacker side gets "ArenaLost" and the defender side
            // "ArenaWin".
            string _attackerName = false == _IsAttacker ? _enemyName : CharacterMgr.instance.PlayerName;
            string _defendName = true == _IsAttacker ? _enemyName : CharacterMgr.instance.PlayerName;
            _isWin = true == _IsAttacker ? _isWin : !_isWin;
            InitializePlayerInfo(_isWin, _attackerName, _defendName);
            // With its listener attached, turning on the output toggle raises BtnOutputOnClick, so
            // the DPS view is drawn first.
            wnd.btnOutput.isOn = true;
        }

        private void InitializePlayerInfo(bool _isWin, string _attackerName, string _defendName)
        {
            ALUGUICommon.setLabelTxt(wnd.txtEnemyPlayerName,_defendName);
            ALUGUICommon.setLabelTxt(wnd.txtMyPlayerName, _attackerName);

            // The two results are always opposite, and the keys are looked up in the language
            // table before display.
            string _myResult = false == _isWin ? "ArenaLost" : "ArenaWin";
            string _enemyResult = false == _isWin ? "ArenaWin" : "ArenaLost";
            ALUGUICommon.setLabelTxt(wnd.txtMyResult,SLGLanguageSqlite.instance.GetLanguage(_myResult));
            ALUGUICommon.setLabelTxt(wnd.txtEnemyResult, SLGLanguageSqlite.instance.GetLanguage(_enemyResult));
        }

        private int GetMaxVale(List<HeroServerData> _teamInfo,StatisticsType _type)
        {
            // The maximum starts at 0, so an empty team, a team whose values are all 0 or below,
            // or a type outside the three cases all return 0.
            int _maxVale = 0;
            for (int i = 0; i < _teamInfo.Count; i++)
            {
                switch (_type)
                {
                    case StatisticsType.BRUISE:
                        if (_teamInfo[i].BearDamage > _maxVale)
                        {
                            _maxVale = _teamInfo[i].BearDamage;
                        }
                        break;
                    case StatisticsType.DPS:
                        if (_teamInfo[i].ExportDamage > _maxVale)
                        {
                            _maxVale = _teamInfo[i].ExportDamage;
                        }
                        break;
                    case StatisticsType.CURE:
                        if (_teamInfo[i].TotalHeal > _maxVale)
                        {
                            _maxVale = _teamInfo[i].TotalHeal;
                        }
                        break;
                }
            }
            return _maxVale;
        }

        private void RefreshHeroInfo(StatisticsType _type)
        {
            int _enemyMaxValue = GetMaxVale(_m_EnemyListServerData, _type);
            int _myMaxValue = GetMaxVale(_m_MyListServerData, _type);
            // Both teams share one maximum, so every bar uses the same scale. For example, with an
            // enemy maximum of 800 and ours of 1200, a hero with 600 gets a half-filled bar.
            // ShowWin must have set both stored lists before this runs.
            int _totalMaxValue = Mathf.Max(_enemyMaxValue, _myMaxValue);

            for (int i = 0; i < _m_EnemyHeroDetailsItemList.Count; i++)
            {
                // Slot i shows hero i, and slots past the end of the server list are hidden. For
                // example, a team of 3 in 5 slots hides slots 3 and 4.
                if (i < _m_EnemyListServerData.Count)
                {
                    int _curValue = 0;
                    switch (_type)
                    {
                        case StatisticsType.BRUISE:
                            _curValue = _m_EnemyListServerData[i].BearDamage;
                            break;
                        case StatisticsType.DPS:
                            _curValue = _m_EnemyListServerData[i].ExportDamage;
                            break;
                        case StatisticsType.CURE:
                            _curValue = _m_EnemyListServerData[i].TotalHeal;
                            break;
                    }
                    ALUGUICommon.setGameObjEnable(wnd.EnemyArenaHeroDetailsItem[i], true);
                    _m_EnemyHeroDetailsItemList[i].InitializeInfo(_m_EnemyListServerData[i], _curValue, _totalMaxValue,_type);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.EnemyArenaHeroDetailsItem[i], false);
                }
            }

            for (int i = 0; i < _m_MyHeroDetailsItemList.Count; i++)
            {
                if (i < _m_MyListServerData.Count)
                {
                    int _curValue = 0;
                    switch (_type)
                    {
                        case StatisticsType.BRUISE:
                            _curValue = _m_MyListServerData[i].BearDamage;
                            break;
                        case StatisticsType.DPS:
                            _curValue = _m_MyListServerData[i].ExportDamage;
                            break;
                        case StatisticsType.CURE:
                            _curValue = _m_MyListServerData[i].TotalHeal;
                            break;
                    }
                    ALUGUICommon.setGameObjEnable(wnd.MyArenaHeroDetailsItem[i], true);
                    _m_MyHeroDetailsItemList[i].InitializeInfo(_m_MyListServerData[i], _curValue, _totalMaxValue, _type);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.MyArenaHeroDetailsItem[i],false);
                }
            }
        }

        #region Event 
        // 关闭按钮
        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// Each toggle handler refreshes only on its on event, so the off event of the toggle being
        /// left does nothing.
        /// </summary>
        private void BtnCureOnClick(bool _isOn)
        {
            if (true == _isOn)
            {
                RefreshHeroInfo(StatisticsType.CURE);
            }
        }

        private void BtnOutputOnClick(bool _isOn)
        {
            if (true == _isOn)
            {
                RefreshHeroInfo(StatisticsType.DPS);
            }
        }

        private void BtnSufferinjuryOnClick(bool _isOn)
        {
            if (true == _isOn)
            {
                RefreshHeroInfo(StatisticsType.BRUISE);
            }
        }
        #endregion
    }
}
