/*
 * Sends tracking events to the SDK bridge as platform index 4, command 7, and sends tutorial step
 * reports to the game server. processAD handles funnel events: it runs only while the first-run
 * flag is set, forwards each event to AppsFlyerMgr, and sends it on when PHP tracking is switched
 * on. A TUTORIAL event saves a local key that turns the flag off in later runs.
 * processPurchaseEvent skips the first-run and switch checks. Exceptions on these paths are caught
 * and logged instead of reaching the caller.
 */
using SLGGame;
using System;
using GarvaFen;

public class WCGSDKMainId004ProtocolMgr : WCGSingleton<WCGSDKMainId004ProtocolMgr>//埋点
{
    private const int PLATFORM_IDX_AD = 4;
    private const int CMD_AD_PHP_TRACKING = 7;

    #region 成员变量
    long matchTotal = 0;
    #endregion
    #region 映射SDK提交CP


    
    /// <summary>
    /// The first-run flag is read once here: a saved TUTORIAL key turns it off for this instance's
    /// lifetime, and a read error leaves it on.
    /// </summary>
    public WCGSDKMainId004ProtocolMgr()
    {
        clientVersion = string.Empty;
        SlgMsgSend.RegisterMsg(SlgMsgType.COMPLETE_ALL_TUTORIAL, _onSetTutorialDone);
        _m_firstRun = true;
        try
        {
            if(LocalSave.GetBool(EWCGMechanistPHPEventIndex.TUTORIAL.ToString()))
            {
                _m_firstRun = false;
            }
        }
        catch { }
    }
    private string clientVersion;
    private bool _m_firstRun;
    public bool FirstRun { get { return _m_firstRun; } }
    public void clearAll()
    {
        matchTotal = 0;
    }
    /// <summary>
    /// 消息上报处理
    /// </summary>
    /// <param name="_uid"></param>
    /// <param name="_eventIndex"></param>
    /// <param name="_extraInfo"></param>
    public void processAD(string _uid, EWCGMechanistPHPEventIndex _eventIndex, string _extraInfo = "", bool _isCallBack = true, bool _isStartAD = false)
    {
        try
        {
            #region 剥离出新手教程上报的处理逻辑
            // After a TUTORIAL key saved in an earlier run, every processAD call returns here,
            // including the login events.
            if(!_m_firstRun)
            {
                return;
            }
            #endregion
            Singleton<AppsFlyerMgr>.instance.StepAnalysisSyncPHP(_eventIndex, _extraInfo);

            //消息上报总开关，兼容PHP上报未开启
            try
            {
                if (false == WCGSingleton<WCGPHPConfigMgr>.instance.getIsOpenPHPAD())
                    return;
            }
            catch { }

            reqADMechanistPHP(_uid, (int)_eventIndex, _extraInfo,_isCallBack,_isStartAD);

            #region 处理教程类型只上报一次（这里如果连接不上网络，会出现教程上报不了，教程没有读取回来，改成不管服务器有没有接收，只执行一次的逻辑）
            // The key is saved right after the send call, whatever the SDK answers. _m_firstRun
            // stays true for the rest of this session, so later events still pass.
            if (_eventIndex == EWCGMechanistPHPEventIndex.TUTORIAL)
            {
                LocalSave.SetBool(_eventIndex.ToString(), true);
            }
            #endregion
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogErrorFormat("处理{0}埋点时发生异常 错误信息:{1}", _eventIndex, ex.Message);
        }
    }

    public void processPurchaseEvent(string _uid, MechanistPurchaseEvent _eventIndex, string _extraInfo = "", bool _isCallBack = true, bool _isStartAD = false)
    {
        try
        {
            reqADMechanistPHP(_uid, (int)_eventIndex, _extraInfo, _isCallBack, _isStartAD);
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogErrorFormat("处理{0}埋点时发生异常 错误信息:{1}", _eventIndex, ex.Message);
        }
    }
    /// <summary>
    /// 教程步骤处理
    /// </summary>
    public void processADForTutorial(string _info)
    {
        try
        {
            if (false == WCGSingleton<WCGPHPConfigMgr>.instance.getIsOpenPHPAD())
                return;

            // Built once and cached as major_minor_revision_build, where the last part adds
            // PlatAddBuildVersion to buildVersion. A missing info object or an exception while
            // building gives 0_0_0_0.
            if (string.IsNullOrEmpty(clientVersion))
            {
                WCGClientInfo _clientVersionInfo = ALSOGlobalSetting.Instance.ClientVersionInfo;
                if (null != _clientVersionInfo)
                {
                    try
                    {
                        clientVersion = _clientVersionInfo.majorVersion + "_" + _clientVersionInfo.minorVersion + "_" + _clientVersionInfo.revisionVersion + "_" + (_clientVersionInfo.buildVersion + ALSOGlobalSetting.Instance.PlatAddBuildVersion);
                    }
                    catch (Exception ex)
                    {
                        UnityEngine.Debug.LogErrorFormat("processADForTutorial clientVersion exception message:{0}", ex.Message);
                        clientVersion = "0_0_0_0";
                    }
                }
                else
                {
                    clientVersion = "0_0_0_0";
                }
            }

            // Without a game-server listener the step report is dropped silently.
            if (WCGGSClientListener.instance != null)
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_013_013_SpotInfo.make_013_013_SpotInfo(clientVersion, _info, WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.channel));
            }
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogErrorFormat("processADForTutorial exception message:{0}", ex.Message);
        }
    }

    /// <summary>
    /// Slg 请求MechanistPHP埋点
    /// </summary>
    /// <param name="_eventIndex"></param>
    /// <param name="_extraInfo"></param>
    private void reqADMechanistPHP(string _uid, int _eventIndex, string _extraInfo = "", bool _isCallBack = true, bool _isStartAD = false)
    {
        UnityEngine.Debug.Log("nimbo-----sdk-MechanistPHP埋点： _uid=" + _uid + " _eventIndex=" + _eventIndex.ToString());
        try
        {
            WCGGC2SDK_004_007_ReqADMechanistPHP reqAD = WCGGC2SDK_004_007_ReqADMechanistPHP.makeData(_uid, _eventIndex, _extraInfo,_isStartAD);

            // If makeData returns null, nothing is sent and nothing is logged.
            if (null != reqAD)
            {
                // When no callback is wanted, null is passed in place of a response object.
                if (_isCallBack)
                {
                    WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_AD, CMD_AD_PHP_TRACKING, new WCGSDK2GC_004_007_RetADMechanistPHP(), reqAD);
                }
                else
                {
                    WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(PLATFORM_IDX_AD, CMD_AD_PHP_TRACKING, null, reqAD);
                }
            }
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogErrorFormat("reqADMechanistPHP error {0}", ex.Message);
        }
    }

    public void retADMechanistPHP(bool _suc)
    {

    }


    #endregion

    #region 处理内部通知
    void _onSetTutorialDone(object _objs)
    {
    }

    void _onPlayerInfoChg(object _objs)
    {

    }
    #endregion
}
