/*
 * Pause dialog on the addition layer. ShowWnd records the level id and current stage type, then
 * freezes time through SetTimeScale, which also tells the battle's input service about the new
 * scale. Back resumes at the saved battle speed. Quit resets time to 1, hides the dialog and adds
 * a handler to the main stage's enter-over delegate. It then opens the loading scene and enters
 * the main stage. The handler closes the loading scene and reopens the window that matches the
 * stage type saved at pause time.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndBattlePause : SLGBasicUIWnd<GUIWndBattlePause, GUIMonoBattlePause>
    {
        public GUIWndBattlePause() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBattlePause.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBattlePause.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnBack, new System.Action<GameObject>(BtnBackOnClick));
            ALUGUICommon.combineBtnClick(wnd.btnQuit, new System.Action<GameObject>(BtnQuitOnClick));
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        public void ShowWnd(int _levelID)
        {
            showWnd();
            // The handler added by Quit runs after the main stage is entered, so it reads these
            // saved values and not the current state.
            _m_LevelID = _levelID;
            _m_OldStageType = _NORRADORBasicGameStage.curWCGGameStageType;
            SetTimeScale(0f);
        }

        private void SetTimeScale(float _scale)
        {
            // With no valid battle controller, neither the input service nor Time.timeScale is
            // changed.
            if (SingletonMonoBehaviour<BattleControllerMono>.IsValid())
            {
                SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Services.inputService.OnTimeScaleChange(_scale);
                Time.timeScale = _scale;
            }
        }

        private void BtnBackOnClick(GameObject _go)
        {
            // Resumes at the battle speed from settings, not at 1.
            SetTimeScale(Singleton<SettingMgr>.instance.battleSpeed);
            hideWnd();
        }

        /// <summary>
        /// Opens the arena bronze window once the rank list request calls back, passing a null
        /// action.
        /// </summary>
        private void GetRankListInfoCallBack()
        {
            SLGBasicUIWnd<GUIWndArenaBronze, GUIMonoArenaBronze>.instance.showWnd((System.Action)null);
        }

        private void BtnQuitOnClick(GameObject _go)
        {
            // Time.timeScale is global, so it is reset to 1 to keep the next stage from starting
            // frozen.
            SetTimeScale(1f);
            hideWnd();
            // The handler is added before enterStage is called below.
            WCGGStageMain.instance.enterOverDelegate += () =>
            {
                _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
                switch (_m_OldStageType)
                {
                    // Normal battle: reopens the chapter view and the dungeon info for the level
                    // saved at pause time.
                    case SLGStageType.BATTLE:
                        RefData.LevelDoc levelDoc = RefData.LevelDocTable.LevelDocsByKey(_m_LevelID);
                        SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenWndByLevelID(_m_LevelID);
                        SLGBasicUIWnd<GUIWndDungeonInfo, GUIMonoDungeonInfo>.instance.OpenLevelWnd(levelDoc);
                        break;
                    case SLGStageType.ARENA:
                        // Arena: the bronze window opens only from the rank list callback, after
                        // GetRankListInfo invokes it.
                        Singleton<ArenaMgr>.instance.GetRankListInfo(new System.Action(GetRankListInfoCallBack));
                        break;
                    case SLGStageType.BATTLEREPLAY:
                        SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>.instance.BattleBackOpenWnd();
                        break;
                    case SLGStageType.SEIGNIOR:
                        // Seignior uses the level manager's current map id, not the saved level
                        // id.
                        RefData.CityMap cityMap = RefData.CityMapTable.CityMapsByKey(Singleton<LevelMgr>.instance.CurSeigniorMapID);
                        SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>.instance.OpenWnd(cityMap);
                        break;
                }
            };
            _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
            WCGGStageMain.instance.enterStage();
        }
    }
}
