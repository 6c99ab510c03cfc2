/*
 * Handles the game server's replies and notices in the 001 basic-operation group. Each class
 * overrides _dealProtocolByLog for one message type and turns its fields into client state,
 * broadcast messages, UI or error logs. Most of them check a result code, where 0 takes the
 * success path and any other value is only logged or passed on as a null payload. The 001_011
 * handler is where login branches: it either enters the tutorial stage or moves from the login
 * stage to the main stage.
 */
using ALBasicProtocolPack;
using System;
using UnityEngine;
using GC2GS.p001_BasicOp;
using WCGGS2GC.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// GS_001_008获取其他玩家基础数据通知
    /// </summary>
    public class GSSubDealer_001_008_GetOtherBaseByNameRes : WCGSubDealer<GC2GS_001_008_GetOtherBaseByNameRes>
    {

        /// <summary>
        /// On a non-zero result, GET_NAMEPLAYER_INFO is sent with a null payload, so its listeners
        /// must read null as a failed lookup. On 0, the nine reply fields are copied into a new
        /// PlayerBaseInfo, which is sent under the same message type.
        /// </summary>
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_008_GetOtherBaseByNameRes _msg)
        {
            if (_msg.getResult() != 0)
            {
                SlgMsgSend.SendMsg(SlgMsgType.GET_NAMEPLAYER_INFO, null);
                return;
            }
            PlayerBaseInfo info = new PlayerBaseInfo();
            info.uid = _msg.getUid();
            info.name = _msg.getName();
            info.level = _msg.getLevel();
            info.vipLevel = _msg.getVipLevel();
            info.icon = _msg.getIcon();
            info.power = _msg.getPower();
            info.guildId = _msg.getGuildId();
            info.guildName = _msg.getGuildName();
            info.guildCode = _msg.getGuildCode();
            SlgMsgSend.SendMsg(SlgMsgType.GET_NAMEPLAYER_INFO, info);
        }
    }



    /// <summary>
    /// GS_001_009设置新手引导进度响应
    /// </summary>
    public class GSSubDealer_001_009_SetGuideInfoRes: WCGSubDealer<GC2GS_001_009_SetGuideInfoRes>
    {

        /// <summary>
        /// A failing code only writes an error log, and success changes no client state. 001_010
        /// below follows the same pattern.
        /// </summary>
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_009_SetGuideInfoRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                Debug.LogError("GSSubDealer_001_009_SetGuideInfoRes " + "设置引导进度出错！");
            }
        }
    }

    /// <summary>
    /// GS_001_010设置语言类型响应
    /// </summary>
    public class GSSubDealer_001_010_SetLanguageTypeRes : WCGSubDealer<GC2GS_001_010_SetLanguageTypeRes>
    {

        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_010_SetLanguageTypeRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                Debug.LogError("GSSubDealer_001_010_SetLanguageTypeRes " + "设置语言错误！");
            }
        }
    }

    /// <summary>
    /// GS_001_011获取新手引导进度响应
    /// </summary>
    public class GSSubDealer_001_011_GetGuideInfoRes : WCGSubDealer<GC2GS_001_011_GetGuideInfoRes>
    {

        /// <summary>
        /// Runs in a fixed order: report the 001_011 event, set up the tutorial managers, report
        /// init done, give the guide string to TutorialMgr, then choose the next stage. Each risky
        /// step sits in its own try block, so an exception is logged and the handler goes on.
        /// </summary>
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_011_GetGuideInfoRes _msg)
        {

            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty,EWCGMechanistPHPEventIndex.GS_001_011_SUC,string.Empty);

            #region init
            try
            {
                // These are set up first because the isTutorialDone checks further down read
                // WCGOutCombatTutorialMgr. If either call throws, the error is logged and the
                // later steps still run.
                Singleton<WCGRemarkSysMgr>.instance.init(EWCGClientDataType.OUT_COMBAT_TUTORIAL, null);
                Singleton<WCGOutCombatTutorialMgr>.instance.init();
            }
            catch (Exception e)
            {
                Debug.LogErrorFormat("GSSubDealer_001_011_GetGuideInfoRes Tutorial init Exception Message:{0}", e.Message);
            }
            #endregion
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.TUTORIAL_INIT_DONE,string.Empty);
            if (_msg != null)
            {
                Singleton<TutorialMgr>.instance.SetTutorialInfo(_msg.getInfo());
            }
            else
            {
                Debug.LogError("GS_001_011 msg is null");
            }

            // A missing listener is only logged and reported as BEFORE_TUTORIAL_GSClient_ERROR,
            // and the branch below still runs.
            if ( WCGGSClientListener.instance==null)
            {
                Debug.LogErrorFormat("异常情况:服务器返回GS_001_011后 WCGGSClientListener为Null");
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.BEFORE_TUTORIAL_GSClient_ERROR,string.Empty);
            }

            try
            {
                #region 判定是否是新用户

                // This block only logs. On a first run it expects empty guide info with the
                // tutorial battle toggle on, and either mismatch writes an error without changing
                // the branch taken.
                try
                {
                    if (WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.FirstRun)
                    {
                        string info = _msg.getInfo();
                        if (!string.IsNullOrEmpty(info) || !Singleton<TutorialMgr>.instance.tutorialBattleToggle)
                        {
                            Debug.LogErrorFormat("新手引导数据异常tutorialBattleToggle:{0} info:{1}", Singleton<TutorialMgr>.instance.tutorialBattleToggle, info);
                        }
                    }
                }
                catch (Exception)
                {
                    Debug.LogErrorFormat("新手引导数据异常info:{0}",_msg.getInfo());
                }
                #endregion

                #region 进入新手引导还是直接入城



                // Empty or null guide info enters the tutorial stage. Any non-empty string is
                // handled as an existing player's record.
                if (string.IsNullOrEmpty(_msg.getInfo()))
                {
                    
                    #region try
                    try
                    {
                        if (Singleton<TutorialMapMgr>.instance == null)
                        {
                            Debug.LogErrorFormat("TutorialMapMgr.instance = null");
                        }
                        if (Singleton<WCGOutCombatTutorialMgr>.instance == null)
                        {
                            Debug.LogErrorFormat("WCGOutCombatTutorialMgr.instance = null");
                        }
                        if (Singleton<WCGRemarkSysMgr>.instance == null)
                        {
                            Debug.LogErrorFormat("WCGRemarkSysMgr.instance = null");
                        }

                        // query is true when the toggle is off or the first tutorial is already
                        // done. It only triggers a log, and the tutorial stage is still entered.
                        bool query = !Singleton<TutorialMgr>.instance.tutorialBattleToggle || Singleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(DmConstant.First_Tutorial_Id);
                        if (query)
                        {
                            Debug.LogErrorFormat("是新用户,但是旧的判定认为是老用户！！ tutorialBattleToggle:{0} Info:{1}",
                                                     Singleton<TutorialMgr>.instance.tutorialBattleToggle, _msg.getInfo());
                        }
                        // isBattle is true only while the head tutorial is not done. For example,
                        // a fresh player gets true, and one who has finished the head tutorial
                        // gets false.
                        Singleton<TutorialMapMgr>.instance.isBattle = !Singleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(DmConstant.Head_Tutorial_Id);
                    }
                    catch (Exception ex)
                    {
                        // If setting isBattle throws, the error is reported and logged, and
                        // BEFORE_TUTORIAL and enterStage below still run.
                        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.BEFORE_TUTORIAL_ERROR,string.Empty);
                        Debug.LogErrorFormat("判定是否新手逻辑中异常:{0}", ex.Message);
                    }
                    #endregion
                    WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.BEFORE_TUTORIAL,string.Empty);
                    GStageTutorial.instance.enterStage();
                }
                else
                {
                    try
                    {
                        Singleton<TutorialMgr>.instance.CompleteForceTutorial(true);
                        // A first run that already has guide info is the mismatch case. The
                        // TUTORIAL flag is saved locally as true, and NEWUSER_TUTORIAL_EXCEPTION
                        // is reported.
                        if (WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.FirstRun)
                        {
                            LocalSave.SetBool(EWCGMechanistPHPEventIndex.TUTORIAL.ToString(), true);
                            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMechanistPHPEventIndex.NEWUSER_TUTORIAL_EXCEPTION,string.Empty);
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.LogErrorFormat("TutorialMgr.instance.CompleteForceTutorial(true) exception:{0}", ex.Message);
                    }
                    // Player info is requested even when CompleteForceTutorial threw, because that
                    // exception was caught above. If the current stage is anything other than
                    // WCGPStageLogin, no stage change happens.
                    Singleton<CharacterMgr>.instance.reqPlayerInfo();
                    // A returning player's login goes on from the login stage into the main stage.
                    if (GarvaFen.ALGameStageCore.instance.curGameStage is WCGPStageLogin)
                    {
                        WCGGStageMain.instance.FromLoginStage();
                        WCGGStageMain.instance.enterStage();
                    }

                }
                #endregion
            }
            catch (Exception e)
            {
                // Catches what the inner try blocks do not, such as exceptions from enterStage,
                // reqPlayerInfo or the main-stage calls, and logs it.
                Debug.LogErrorFormat("GSSubDealer_001_011_GetGuideInfoRes isTutorialDone Exception Message:{0}", e.Message);
            }
        }
    }

    /// <summary>
    /// GS_001_012命名响应
    /// </summary>
    public class GSSubDealer_001_012_UserNameRes: WCGSubDealer<GC2GS_001_012_UserNameRes>
    {

        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_012_UserNameRes _msg)
        {
            // On success, a localised NamedSuccess tip is shown, CharacterMgr receives the new
            // name with the server's rename count, and UPDATE_CREATE_NAME is broadcast as a
            // RoleName change. A failure is only logged with its code.
            if (_msg.getResultCode() == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NamedSuccess"));
                Singleton<CharacterMgr>.instance.ChangePlayerName(_msg.getNewName(), _msg.getRenameTimes());
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_NAME, new SlgMsgCreateName(CreateNameType.RoleName, _msg.getNewName()));
            }
            else
            {
                Debug.LogError("命名失败，错误ID:" + _msg.getResultCode());
            }
        }
    }

    /// <summary>
    /// GS_001_013 获取服务器信息响应
    /// </summary>
    public class GSSubDealer_001_013_GetServerInfoRes: WCGSubDealer<GC2GS_001_013_GetServerInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_013_GetServerInfoRes _msg)
        {
            // Overwrites serverId with the decimal string of the number, so for example id 12 is
            // stored as "12".
            WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId = _msg.getServerId().ToString();
        }
    }

    /// <summary>
    /// GS_001_014首登绑定响应
    /// </summary>
    public class GSSubDealer_001_014_SetFirstBindSucRes : WCGSubDealer<GC2GS_001_014_SetFirstBindSucRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_014_SetFirstBindSucRes _msg)
        {
            // SetFirstBlind(true) is called only on result 0. A failure leaves that flag untouched
            // and is logged.
            if (_msg.getResultCode() != 0)
            {
                Debug.LogError("GSSubDealer_001_014_SetFirstBindSucRes " + "服务端设置绑定失败");
            }
            else
            {
                Singleton<CharacterMgr>.instance.SetFirstBlind(true);
            }

        }
    }

    /// <summary>
    /// 服务器计数器通知 GS_001_015
    /// </summary>
    public class GSSubDealer_001_015_CounterChangeResNotice : WCGSubDealer<GC2GS_001_015_CounterChangeResNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_015_CounterChangeResNotice _msg)
        {
            // The server's counter type and current value are passed straight to CharacterMgr.
            Singleton<CharacterMgr>.instance.UpdateCountNum(_msg.getCounterType(), _msg.getCurValue());
        }
    }

    /// <summary>
    /// GS_001_016服务器强制下线通知响应 
    /// </summary>
    public class GSSubDealer_001_016_ForceOfflineNoticeRes : WCGSubDealer<GC2GS_001_016_ForceOfflineNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_016_ForceOfflineNoticeRes _msg)
        {
            // Values 1 and 2 differ only in the dialog text. FORCEOFFLINENOTICE is broadcast
            // first, then a one-button dialog appears whose confirm action quits the game. Any
            // other value does nothing here.
            int tipType = _msg.getSeason();
            //账号在其他地方登录
            if (tipType == 1)
            {
                SlgMsgSend.SendMsg(SlgMsgType.FORCEOFFLINENOTICE, null);
                WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.GetLanguage("#AccountNumberElseWhereLognin"), SLGLanguageSqlite.instance.GetLanguage("$ConfirmBtn"), () => { WCGGame.Quit(); });
            }
            //停服维护
            if (tipType == 2)
            {
                SlgMsgSend.SendMsg(SlgMsgType.FORCEOFFLINENOTICE, null);
                WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.GetLanguage("#TheServerIsMaintenance"), SLGLanguageSqlite.instance.GetLanguage("$ConfirmBtn"), () => { WCGGame.Quit(); });
            }
        }
    }
}
