/*
 * End-of-battle result screen for replays and seignior battles. ShowWnd stores the victory flag
 * before showing, so that _onShowWnd can pick and play the result sound. It then records the stage
 * type and toggles the win, lose and tip objects. Playback rebuilds a battle record from the mail
 * record or from the current battle's replay data, depending on that stage type. Quit returns to
 * the main stage through the loading scene and reopens the mail battle record window only after a
 * replay.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndReplaySettlement : SLGBasicUIWnd<GUIWndReplaySettlement, GUIMonoReplaySettlement>
    {
        public GUIWndReplaySettlement() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoReplaySettlement.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoReplaySettlement.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onShowWnd()
        {
            // The sound plays only if the audio table has the id. Its returned handle is kept so
            // _onHideWnd can stop it.
            _m_SoundID = TransitionUtil.GetBattleResultSound(_m_IsVictory);
            if (RefData.AudioTable.ContainsKey(_m_SoundID))
            {
                _m_SoundUniqueID = Singleton<PlayAudioMgr>.instance.playOneShotClip(_m_SoundID, null, Vector3.zero);
            }
        }

        protected override void _onHideWnd()
        {
            // Stops the clip through the handle stored in _m_SoundUniqueID.
            Singleton<PlayAudioMgr>.instance.stopClip(_m_SoundUniqueID);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnPlayback, new System.Action<GameObject>(BtnPlaybackOnClick));
            ALUGUICommon.combineBtnClick(wnd.btnQuit, new System.Action<GameObject>(BtnQuitOnClick));
        }

        public void ShowWnd(bool _isVictory)
        {
            // Set before showWnd so that _onShowWnd reads this result's flag.
            _m_IsVictory = _isVictory;
            showWnd();
            _m_OldStageType = _NORRADORBasicGameStage.curWCGGameStageType;
            ALUGUICommon.setGameObjEnable(wnd.goLose, !_isVictory);
            ALUGUICommon.setGameObjEnable(wnd.goWin, _isVictory);
            // The tip appears only for seignior victories.
            ALUGUICommon.setGameObjEnable(wnd.goTip, _m_OldStageType == SLGStageType.SEIGNIOR && _isVictory);
        }

        private void BtnPlaybackOnClick(GameObject go)
        {
            // Other stage types do nothing on playback.
            switch (_m_OldStageType)
            {
                case SLGStageType.BATTLEREPLAY:
                    SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateBattleRecord(Singleton<MailMgr>.instance.MailBattleRecord);
                    break;
                case SLGStageType.SEIGNIOR:
                    // A missing controller, battle or replay data ends the click; only missing
                    // replay data is logged as an error.
                    if (!SingletonMonoBehaviour<BattleControllerMono>.IsValid())
                    {
                        return;
                    }
                    SLGBattle.BattleController battle = SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle;
                    if (battle == null)
                    {
                        return;
                    }
                    if (!battle.Contexts.meta.hasReplayData)
                    {
                        Debug.LogError("战报数据不存在, 无法回放！");
                        return;
                    }
                    SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateBattleRecord(Contexts.sharedInstance.meta.replayData.RecordData);
                    break;
            }
        }

        private void BtnQuitOnClick(GameObject go)
        {
            hideWnd();
            // The handler is added before the stage is entered. It always closes the loading scene
            // and reopens the mail record list only for replays.
            WCGGStageMain.instance.enterOverDelegate += () =>
            {
                _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
                if (_m_OldStageType == SLGStageType.BATTLEREPLAY)
                {
                    SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>.instance.BattleBackOpenWnd();
                }
            };
            _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
            WCGGStageMain.instance.enterStage();
        }
    }
}
