/*
 * Carries out a tutorial step's special effect, chosen by the EffectSpecialType of the incoming
 * info: pausing or resuming time, opening shop, mail, dialog, rename or rune windows, or ending
 * the battle or tutorial. Many branches finish by sending CONTROL_TUROTIAL_SETP with a COMMON
 * trigger, either at once, from a queued task or from a window callback. Branches that must wait
 * for a game event register a private handler and store its unregister call in the effect
 * manager's recAction. That handler passes the message to the manager's ReceiveMsg once its
 * condition holds. Exceptions thrown synchronously inside the switch are caught and logged.
 */
using System;
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 教程特殊效果处理.
    /// </summary>
    public class ShowEffect : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.SHOW_EFFECT;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            // The as-cast yields null for any other info type; the switch then throws, and the
            // catch logs the bare exception.
            var effectInfo = _effectInfo as SLGTutorialEffectShowEffect;
            try
            {
                switch (effectInfo.EffectSpecialType)
                {
                    case SLGTutorialEffectSpecialType.PAUSE_GAME:
                        // Pausing only while time is running keeps recTimeScale from being
                        // overwritten with 0 by a second pause, which would make a later
                        // RECOVERY_GAME restore 0.
                        if (Time.timeScale != 0)
                        {
                            TutorialMgr.instance.recTimeScale = Time.timeScale;
                            // The battle's input service is told of the change only when a battle
                            // controller exists, so pausing also works outside battle.
                            if (SingletonMonoBehaviour<BattleControllerMono>.IsValid())
                            {
                                SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Services.inputService.OnTimeScaleChange(0f);
                            }
                            Time.timeScale = 0;
                        }
                        break;
                    case SLGTutorialEffectSpecialType.RECOVERY_GAME:
                        // Time is restored only if it is still paused, but the step advance below
                        // is sent either way.
                        if (Time.timeScale == 0)
                        {
                            if (SingletonMonoBehaviour<BattleControllerMono>.IsValid())
                            {
                                SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Services.inputService.OnTimeScaleChange(TutorialMgr.instance.recTimeScale);
                            }

                            Time.timeScale = TutorialMgr.instance.recTimeScale;
                        }
                        SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                        break;
                    case SLGTutorialEffectSpecialType.OPEN_SHOP:
                        var _shopType = EnumShopType.HeroShop;
                        // With no parameter the hero shop opens. Otherwise ParamList[0] must be an
                        // EnumShopType name or number; a bad value makes Enum.Parse throw, and the
                        // catch logs it without opening a window.
                        if (effectInfo.ParamList != null && effectInfo.ParamList.Count > 0)
                        {
                            _shopType = (EnumShopType)Enum.Parse(typeof(EnumShopType), effectInfo.ParamList[0]);
                        }
                        SLGBasicUIWnd<GUIWndShop, GUIMonoShop>.instance.OpenWindow(_shopType);
                        break;
                    case SLGTutorialEffectSpecialType.OPEN_MAIL:
                        // Same pattern as the shop case: it defaults to the System mail list and
                        // parses ParamList[0] as a MailMainType.
                        var _mailType = MailMainType.System;
                        if (effectInfo.ParamList != null && effectInfo.ParamList.Count > 0)
                        {
                            _mailType = (MailMainType)Enum.Parse(typeof(MailMainType), effectInfo.ParamList[0]);
                        }
                        SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.OpenWindow(_mailType);
                        break;
                    case SLGTutorialEffectSpecialType.SHOW_DIALOG:
                        // Without a parameter this case does nothing and the step is not advanced.
                        // Otherwise the tutorial window is hidden while the dialog with id
                        // ParamList[0] is shown, and the callback given to OpenWnd shows the
                        // window again and advances the step.
                        if (effectInfo.ParamList != null && effectInfo.ParamList.Count > 0)
                        {
                            TutorialMgr.instance.HideTutorialWnd(true);
                            SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.OpenWnd(
                                int.Parse(effectInfo.ParamList[0]),
                                () =>
                                {
                                    TutorialMgr.instance.ShowTutorialWnd(true);
                                    SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP,
                                    new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                                });

                        }
                        break;
                    case SLGTutorialEffectSpecialType.SHOW_RENAME:
                        // The tutorial window stays hidden until GetUpdateName receives
                        // UPDATE_CREATE_NAME. The handler is registered before the input window
                        // opens. Assigning recAction replaces any action stored there earlier.
                        TutorialMgr.instance.HideTutorialWnd(false);
                        SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_NAME, GetUpdateName);
                        WCGTutorialEffectDealMgr.instance.recAction = () =>
                        {
                            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_NAME, GetUpdateName);
                        };
                        SLGBasicUIWnd<GUIWndGeneralTextInput, GUIMonoGeneralTextInput>.instance.OpenGeneralInput(CreateNameType.RoleName, null);
                        break;
                    case SLGTutorialEffectSpecialType.TUTORIAL_SHOW_MARCH:
                        // Starts the simulated march and queues a task that advances the step,
                        // with 4f as the second argument to addMonoTask.
                        TutorialMapMgr.instance.ShowSimulateMarch();
                        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                        {
                            SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP,
                        new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                        }), 4f);
                        break;
                    case SLGTutorialEffectSpecialType.TUTORIAL_FILL_ENERGY:
                        if (effectInfo.ParamList != null && effectInfo.ParamList.Count > 0)
                        {
                            // TryParse leaves _id at 0 for a non-numeric parameter. That 0 is
                            // logged as a bad hero setting, but the fill message is still sent
                            // with it. The step advance below is queued whether or not a parameter
                            // exists.
                            int _id = 0;
                            int.TryParse(effectInfo.ParamList[0], out _id);
                            if (_id == 0)
                            {
                                Debug.LogError("给英雄加满能量的配置英雄填错 ： " + effectInfo.ParamList[0]);
                            }
                            SlgMsgSend.SendMsg(SlgMsgType.TUTORIAL_FILL_ENERGY, new SlgMsgInt(_id));
                        }
                        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                        {
                            SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP,
                        new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                        }), 0.5f);
                        break;
                    case SLGTutorialEffectSpecialType.TUTORIAL_END_BATTLE:
                        //直接调用结束，不然不是结束的时候点击按钮
                        WCGGStageMain.instance.enterOverDelegate += () =>
                        {
                            WCGGUISceneLoading.instance.quitScene();
                        };
                        WCGGUISceneLoading.instance.enterScene();
                        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
                        {
                            CharacterMgr.instance.reqPlayerInfo();
                        }));
                        break;
                    case SLGTutorialEffectSpecialType.TUTORIAL_COMBINE_CLICK:
                        // The stored click action runs once and is then cleared, so repeating this
                        // effect does nothing until a new action is stored.
                        if (TutorialMgr.instance.clickAction != null)
                        {
                            TutorialMgr.instance.clickAction();
                            TutorialMgr.instance.clickAction = null;
                        }
                        break;
                    case SLGTutorialEffectSpecialType.TUTORIAL_BUILDING_CREATE:
                        // Only sets the tutorial flag on the building-create window; the step is
                        // not advanced here.
                        SLGBasicUIWnd<CityBuildGuiWndBuildingCreate, CityBuildGuiMonoBuildingCreate>.instance.isTutorial = true;
                        break;
                    case SLGTutorialEffectSpecialType.TUTORIAL_BUILDING_MOVE:
                        // mustMove stays true until GetCityBuildingMove sees a Move-state message
                        // while BuilidingIsMove returns true.
                        CityBuildMgr.instance.mustMove = true;
                        SlgMsgSend.RegisterMsg(SlgMsgType.CITYBUILD_FIXBUILDING, GetCityBuildingMove);
                        WCGTutorialEffectDealMgr.instance.recAction = () =>
                        {
                            SlgMsgSend.UnregisterMsg(SlgMsgType.CITYBUILD_FIXBUILDING,GetCityBuildingMove);
                        };
                        break;
                    case SLGTutorialEffectSpecialType.TUTORIAL_BUILDING_CREATE_FINISH:
                        // Listens on the same CITYBUILD_FIXBUILDING message as the move case, but
                        // GetCityBuildingFix reacts only to the FixOk state.
                        SlgMsgSend.RegisterMsg(SlgMsgType.CITYBUILD_FIXBUILDING, GetCityBuildingFix);
                        WCGTutorialEffectDealMgr.instance.recAction = () =>
                        {
                            SlgMsgSend.UnregisterMsg(SlgMsgType.CITYBUILD_FIXBUILDING, GetCityBuildingFix);
                        };
                        break;
                    case SLGTutorialEffectSpecialType.TUTORIAL_QUIT:
                        // Two nested next-frame tasks run here. One frame later the current
                        // tutorial is quit. On the frame after that, a new tutorial is requested
                        // and the out-of-combat tutorial and movement mask scenes are closed if
                        // they are entered.
                        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
                        {
                            SlgMsgSend.SendMsg(SlgMsgType.QUIT_CURRENT_TUTORIAL, null);
                            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
                            {
                                TutorialMgr.instance.ReqTriggerTutorial();
                                if (WCGGGUIAddSceneOutCombatTutorial.instance.isEntered)
                                {
                                    WCGGGUIAddSceneOutCombatTutorial.instance.quitScene();
                                }
                                if (WCGGGUIAddSceneMovementMask.instance.isEntered)
                                {
                                    WCGGGUIAddSceneMovementMask.instance.quitScene();
                                }
                            }));
                        }));
                        break;
                    //新手指引打开符文激活界面
                    case SLGTutorialEffectSpecialType.SHOW_HERO_RUNE:
                        // If the rune window is already shown, the step advances only when a
                        // second parameter exists; with one parameter or none, nothing happens.
                        if (SLGBasicUIWnd<GUIWndRuneActive, GUIMonoRuneActive>.instance.isShow)
                        {
                            if (effectInfo.ParamList != null && effectInfo.ParamList.Count > 1)
                            {
                                SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP,
                        new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                            }
                        }
                        else
                        {
                            // tutorialToggle is false while the scripted clicks run, and it is set
                            // true again just before the next tutorial or step is triggered.
                            TutorialMgr.instance.tutorialToggle = false;
                            if (effectInfo.ParamList != null && effectInfo.ParamList.Count > 0)
                            {
                                // Outside an initialized main stage the work is deferred by
                                // assigning enterOverDelegate, which replaces any earlier handler.
                                // When invoked, the handler opens the hero list, clicks the first
                                // hero a frame later, then clicks rune item ParamList[0] a frame
                                // after that. It then requests a tutorial and quits the loading
                                // scene. This path never sends the step advance, even when a
                                // second parameter exists.
                                if (_NORRADORBasicGameStage.curWCGGameStageType != SLGStageType.MAIN || !WCGGStageMain.instance.isInited)
                                {
                                    WCGGStageMain.instance.enterOverDelegate = () =>
                                    {
                                        SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.OpenWnd();
                                        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
                                        {
                                            // This runs in a later frame, so an exception here,
                                            // for example from an empty heroList, is not caught by
                                            // the try in DealTutorialEffect.
                                            ALUGUIEventTriggerListener.Get(SLGBasicUIWnd<GUIWndHeroListNew,
                                            GUIMonoHeroListNew>.instance.HeroGrid.heroList[0].wnd.btnSelect).DoClickAction();
                                            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
                                            {
                                                ALUGUIEventTriggerListener.Get(SLGBasicUIWnd<GUIWndHeroInfoNEW,
                                                GUIMonoHeroInfoNEW>.instance.HeroRune.RuneView.GetRuneItem(int.Parse(effectInfo.ParamList[0])).wnd.goSelect).DoClickAction();
                                                TutorialMgr.instance.tutorialToggle = true;
                                                TutorialMgr.instance.ReqTriggerTutorial();
                                                WCGGUISceneLoading.instance.quitScene();
                                            }));
                                        }));
                                    };
                                }
                                else
                                {
                                    // On the main stage the hero list is opened and hidden at
                                    // once. The clicks wait two frames before selecting the first
                                    // hero, and one more frame before selecting the rune item.
                                    SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.OpenWnd();
                                    SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.hideWnd(null);
                                    ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
                                    {
                                        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
                                        {
                                            ALUGUIEventTriggerListener.Get(SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>
                                            .instance.HeroGrid.heroList[0].wnd.btnSelect).DoClickAction();
                                            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
                                            {
                                                ALUGUIEventTriggerListener.Get(SLGBasicUIWnd<GUIWndHeroInfoNEW,
                                                GUIMonoHeroInfoNEW>.instance.HeroRune.RuneView.GetRuneItem(int.Parse(effectInfo.ParamList[0])).wnd.goSelect).DoClickAction();
                                                TutorialMgr.instance.tutorialToggle = true;
                                                // A second parameter means the current step is
                                                // advanced; with only the rune id, a new tutorial is
                                                // requested instead.
                                                if (effectInfo.ParamList.Count > 1)
                                                {
                                                    SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP,
                                                    new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                                                }
                                                else
                                                {
                                                    TutorialMgr.instance.ReqTriggerTutorial();
                                                }
                                            }));
                                        }));
                                    }));
                                }
                            }
                        }
                        break;
                    case SLGTutorialEffectSpecialType.AUTO_NEXT:
                        // Jumps the current out-of-combat tutorial window to the index in
                        // ParamList[0]. Nothing happens if there is no parameter, no current
                        // tutorial or no window.
                        if (effectInfo.ParamList != null && effectInfo.ParamList.Count > 0
                            && WCGGGUIAddSceneOutCombatTutorial.instance.currentTutorial != null
                            && WCGGGUIAddSceneOutCombatTutorial.instance.currentTutorial.Wnd != null)
                        {
                            WCGGGUIAddSceneOutCombatTutorial.instance.currentTutorial.Wnd.GoToNext(int.Parse(effectInfo.ParamList[0]));
                        }
                        break;
                    case SLGTutorialEffectSpecialType.ASTROLOGY_AVALIBLE:
                        // GetAstrologyState forwards only the value 9010 to the effect manager.
                        SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_ASTROLOGY_AVALIBLE, GetAstrologyState);
                        WCGTutorialEffectDealMgr.instance.recAction = () =>
                        {
                            SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_ASTROLOGY_AVALIBLE, GetAstrologyState);
                        };
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // effectInfo is null when the info was of another type, so in that case only the
                // exception is logged.
                if (effectInfo != null)
                {
                    Debug.LogErrorFormat("effectInfo.EffectSpecialType {0} Messag:{1}", effectInfo.EffectSpecialType, e);
                }
                else
                {
                    Debug.LogError(e);
                }
            }
        }

        void GetAstrologyState(object _obj)
        {
            // The payload must be a boxed int. Any value other than 9010 is ignored, and the
            // handler stays registered until recAction runs.
            int _type = (int)_obj;
            if (_type == 9010)
            {
                WCGTutorialEffectDealMgr.instance.ReceiveMsg(_obj);
            }
        }

        void GetUpdateName(object _obj)
        {
            // The cast only checks the payload type; the name itself is not read. The tutorial
            // window is then shown again and the step advanced.
            SlgMsgCreateName _msg = (SlgMsgCreateName)_obj;
            TutorialMgr.instance.ShowTutorialWnd(false);
            SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP, new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
        }

        void GetCityBuildingMove(object _obj)
        {
            var refData = (FixBuildingMsgModel)_obj;
            // Both checks must pass: the message must report Move, and CityBuildMgr must confirm
            // the building has moved. Only then is mustMove cleared and the message forwarded.
            if (refData.state == CityBuildingState.Move)
            {
                if (CityBuildMgr.instance.BuilidingIsMove())
                {
                    CityBuildMgr.instance.mustMove = false;
                    WCGTutorialEffectDealMgr.instance.ReceiveMsg(_obj);
                }
            }
        }

        void GetCityBuildingFix(object _obj)
        {
            var refData = (FixBuildingMsgModel)_obj;
            // Only FixOk is forwarded; other states leave the handler registered until recAction
            // runs.
            if (refData.state == CityBuildingState.FixOk)
            {
                WCGTutorialEffectDealMgr.instance.ReceiveMsg(_obj);
            }
        }
    }
}
