/*
 * Shows the end-of-battle result window: stars earned, a win or lose image, and a result sound
 * that plays while the window is open. ShowWnd is the entry point and records the result, level
 * and current stage type; the later button handlers read these. On a win it fills the
 * hero-experience and reward grids and starts a coroutine that pops the reward list in. On a loss
 * it reveals shortcut buttons for the city buildings the player owns. Every navigation button
 * follows one pattern: queue a handler on the main stage's enterOverDelegate, discard all UI, show
 * the loading scene, enter the main stage.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using GarvaFen;
using SLGGame.RefData;
using GC2GS;
using SLGGame;
using SLGBattle;
using DG.Tweening;

namespace SLGGame
{
public partial class DMGGUIWndBattleResult
		: SLGBasicUIWnd<DMGGUIWndBattleResult, DMGGUIMonoBattleResult>
		, _IALCoroutineDealer
{
	public DMGGUIWndBattleResult()
		: base(EALUIWndLayer.NORMAL)
	{
	}

    public bool IsWin
    {
        get { return _m_isWin; }
    }

    protected override string _monoAssetPath
    {
        get { return DMGGUIMonoBattleResult.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return DMGGUIMonoBattleResult.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return SLGGameResModule.instance; }
    }

    protected override void _onShowWnd()
    {
        // The sound id depends on the result and is played only if the audio table has it; the
        // returned unique id is kept so _onHideWnd can stop that exact clip.
        _m_SoundID = TransitionUtil.GetBattleResultSound(_m_isWin);
        if (SLGGame.RefData.AudioTable.ContainsKey(_m_SoundID))
        {
            _m_SoundUniqueID = PlayAudioMgr.instance.playOneShotClip(_m_SoundID);
        }
    }

    protected override void _onHideWnd()
    {
        PlayAudioMgr.instance.stopClip(_m_SoundUniqueID);
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
        // Each grid is discarded and then nulled, so a second discard skips it instead of
        // discarding it twice.
        if (_m_GUIWndItemReceiveGrid != null)
        {
            _m_GUIWndItemReceiveGrid.discard();
            _m_GUIWndItemReceiveGrid = null;
        }

        if (_m_MonoHeroUpgradeGrid != null)
        {
            _m_MonoHeroUpgradeGrid.discard();
            _m_MonoHeroUpgradeGrid = null;
        }
    }

    protected override void _onWndInitDone()
    {
        ALUGUICommon.combineBtnClick(wnd.battleQuitBtn.gameObject, QuitTestBattleStage);
        ALUGUICommon.combineBtnClick(wnd.btnIntroduce, BtnIntroduceOnClick);
        ALUGUICommon.combineBtnClick(wnd.btnHero, BtnHeroOnClick);
        ALUGUICommon.combineBtnClick(wnd.btnOrdnance, BtnOrdnanceOnClick);
        ALUGUICommon.combineBtnClick(wnd.btnCollege, BtnCollegeOnClick);
        ALUGUICommon.combineBtnClick(wnd.btnAstrology, BtnAstrologyOnClick);
        ALUGUICommon.combineBtnClick(wnd.btnBarracks, BtnBarracksOnClick);
        ALUGUICommon.combineBtnClick(wnd.btnReplay, BtnReplayOnClick);

        // Both grids are built once here over their mono views and reused by every ShowWnd call
        // until discard.
        _m_GUIWndItemReceiveGrid = new GUIWndLevelRewardGrid(wnd.gUIMonoItemReceiveGrid);
        _m_MonoHeroUpgradeGrid = new GUIWndHeroUpgradeGrid(wnd.monoHeroUpgradeGrid);

        // A screen click on the star introduction panel hides it again; BtnIntroduceOnClick is
        // what shows it.
        var clicker = wnd.goStarIntroduce.AddComponent<ScreenClickActionProcessor>();
        clicker.SetCallBack(StarIntroduceHide);
    }

    public void ShowWnd(bool _isWin,int _levelID,int _stars)
	{
        // _m_isWin is set before showWnd() because _onShowWnd picks the result sound from it.
        _m_isWin = _isWin;
        showWnd();
        // The stage type at show time is kept so quitting and replay can act on the stage the
        // battle came from.
        _m_OldType = _NORRADORBasicGameStage.curWCGGameStageType;
        _m_LevelID = _levelID;

        //展现星星
        int i = 0;
        // Enables the first _stars star objects; with 3 objects and _stars = 2, indices 0 and 1
        // show and 2 hides. Zero or less hides all, and a value past the count shows all.
        for (i = 0;i < wnd.goStartList.Count; i++)
        {
            ALUGUICommon.setGameObjEnable(wnd.goStartList[i], i < _stars);
        }

        ALUGUICommon.setGameObjEnable(wnd.imagewin, _m_isWin);
        ALUGUICommon.setGameObjEnable(wnd.imagefaild, !_m_isWin);
        ALUGUICommon.setGameObjEnable(wnd.goStarIntroduce, false);

        // On a loss, each shortcut button appears only if the city model returns info for that
        // building type. The barracks, hero and replay buttons are left as they are.
        if (_m_isWin == false)
        {
            {
                var info = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.Ordnance);
                ALUGUICommon.setGameObjEnable(wnd.btnOrdnance, info != null);
            }

            {
                var info = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.PetSchool);
                ALUGUICommon.setGameObjEnable(wnd.btnAstrology, info != null);
            }

            {
                var info = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(SLGGame.RefData.EnumBuildingType.Institute);
                ALUGUICommon.setGameObjEnable(wnd.btnCollege, info != null);
            }

            // The lose panel starts at zero scale and grows to full size over 0.5 seconds.
            wnd.goLoseApproach.transform.localScale = Vector3.zero;
            wnd.goLoseApproach.transform.DOScale(Vector3.one, 0.5f);
        }
        else
        {
            // The crown animation plays only when an animator is assigned on the view.
            if (wnd.AnimatorCrown != null)
                wnd.AnimatorCrown.Play("ui_shengli_huangguan", 0);
            List<GC2GS_ActorExp>  _expList = Singleton<LevelMgr>.instance.GetActorExpList();
            _m_MonoHeroUpgradeGrid.SetItemList(_expList);

            List<LevelReward> _rewardList = Singleton<LevelMgr>.instance.GetLevelCommitPrize();
            _m_GUIWndItemReceiveGrid.SetItemList(_rewardList);
            // On a win this window is registered as a coroutine dealer, so dealCoroutine animates
            // the reward list in.
            ALCoroutineDealerMgr.instance.addCoroutine(this);
        }
    }

    private void StarIntroduceHide()
    {
        ALUGUICommon.setGameObjEnable(wnd.goStarIntroduce, false);
    }

    void BtnIntroduceOnClick(GameObject go)
    {
        ALUGUICommon.setGameObjEnable(wnd.goStarIntroduce, true);
    }

    void BtnHeroOnClick(GameObject go)
    {
        // Queues a handler that closes the loading scene and opens the hero list. It is added
        // before discardAllObj and enterStage so it is already in place when the stage entry
        // invokes the delegate.
        WCGGStageMain.instance.enterOverDelegate += delegate ()
        {
            _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
            GUIWndHeroListNew.instance.OpenWnd();
        };
        SlgUIMgr.instance.discardAllObj();
        _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
        WCGGStageMain.instance.enterStage();

    }

    void BtnOrdnanceOnClick(GameObject go)
    {
        // Same flow as the hero button, except the handler also calls CancleBuilding on the city
        // before opening the ordnance window; the next three buttons differ only in the window
        // they open.
        WCGGStageMain.instance.enterOverDelegate += delegate ()
        {
            _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
            CityBuildMgr.instance.CancleBuilding();
            GUIWndBuildingApparatus.instance.showWnd();
        };
        SlgUIMgr.instance.discardAllObj();
        _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
        WCGGStageMain.instance.enterStage();
    }

    void BtnCollegeOnClick(GameObject go)
    {
        WCGGStageMain.instance.enterOverDelegate += delegate ()
        {
            _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
            CityBuildMgr.instance.CancleBuilding();
            GUIWndScience.instance.showWnd();
        };
        SlgUIMgr.instance.discardAllObj();
        _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
        WCGGStageMain.instance.enterStage();
    }

    void BtnAstrologyOnClick(GameObject go)
    {
        WCGGStageMain.instance.enterOverDelegate += delegate ()
        {
            _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
            CityBuildMgr.instance.CancleBuilding();
            GUIWndAstrologyTree.instance.showWnd();
        };
        SlgUIMgr.instance.discardAllObj();
        _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
        WCGGStageMain.instance.enterStage();
    }

    void BtnBarracksOnClick(GameObject go)
    {
        WCGGStageMain.instance.enterOverDelegate += delegate ()
        {
            _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
            CityBuildMgr.instance.CancleBuilding();
            GUIWndBarracks.instance.showWnd();
        };
        SlgUIMgr.instance.discardAllObj();
        _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
        WCGGStageMain.instance.enterStage();
    }

    void QuitTestBattleStage(GameObject go)
    {
        WCGGStageMain.instance.enterOverDelegate += delegate ()
        {
            _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();

            // Where quitting returns to depends on the recorded stage type. BATTLE reopens the
            // chapter at the played level, and SEIGNIOR opens the territory challenge for the
            // current seignior map only after a loss. Any other type just lands in the main stage.
            switch (_m_OldType)
            {
                case SLGStageType.BATTLE:
                    {
                        LevelDoc _doc = LevelDocTable.LevelDocsByKey(_m_LevelID);
                        {
                            GUIWndChapter.instance.OpenWndByLevelID(_m_LevelID);
                        }
                    }
                    break;
                case SLGStageType.SEIGNIOR:
                    {
                        if (!_m_isWin)
                        {
                            var _doc = SLGGame.RefData.CityMapTable.CityMapsByKey(Singleton<LevelMgr>.instance.CurSeigniorMapID);
                            GuiWndTerritoryLockChallenge.instance.OpenWnd(_doc);
                        }
                    }
                    break;
            }
        };

        SlgUIMgr.instance.discardAllObj();
        _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
        WCGGStageMain.instance.enterStage();
    }

    void BtnReplayOnClick(GameObject go)
    {
        // Replay works only for SEIGNIOR, BATTLE and ARENA; other stage types do nothing.
        switch (_m_OldType)
        {
            case SLGStageType.SEIGNIOR:
            case SLGStageType.BATTLE:
                // Battle replay needs a valid controller, a current battle and replay data; it
                // returns silently without the first two and logs an error without the data.
                if(!SingletonMonoBehaviour<BattleControllerMono>.IsValid())
                {
                    return;
                }

                var battle = SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle;
                if (battle == null)
                {
                    return;
                }

                var singleBattleContext = battle.Contexts;
                if(!singleBattleContext.meta.hasReplayData)
                {
                    Debug.LogError("战报数据不存在, 无法回放！");
                    return;
                }
                SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateBattleRecord(Contexts.sharedInstance.meta.replayData.RecordData);
                break;
            case SLGStageType.ARENA:
                //使用与竞技场战报一样的查看方式
                SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateBattleRecord(Singleton<ArenaMgr>.instance.BattleRecordInfo);
                break;
        }
    }

    public IEnumerator dealCoroutine()
    {
        // The reward list is hidden at zero scale, then after a 0.2 second wait it grows to full
        // size over 0.5 seconds.
        wnd.goScrollItem.transform.localScale = Vector3.zero;
        yield return Yielders.GetWaitForSeconds(0.2f);

        wnd.goScrollItem.transform.DOScale(Vector3.one, 0.5f);
    }
}
}
