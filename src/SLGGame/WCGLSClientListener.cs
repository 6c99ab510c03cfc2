/*
 * Keeps one live login-server client in the static _g_instance. The static login logs out any
 * previous client and starts a new one. Starting records the start time and hooks
 * CheckSocketConnected to the per-second timer, and received bytes go to WCGLSProtocolDispather.
 * Each failure callback calls Dispose, which unhooks the timer, clears the instance, and then
 * either schedules a fresh static login or shows a one-button prompt. Success unhooks the timeout,
 * records the account and token, and requests basic info.
 */
using UnityEngine;
using DragonU3DSDK;
using GarvaFen;
using SLGGame;

namespace SLGGame {
public class WCGLSClientListener : _AALBasicClient {

    /// <summary>
    /// Static because each retry builds a new instance, so the count has to survive across them; in
    /// the shown code it is zeroed only when a failure handler reaches the limit.
    /// </summary>
    static int _m_iReconnectTime = 0;

    static public WCGLSClientListener instance {
        get {
            return _g_instance;
        }
    }

    static WCGLSClientListener _g_instance = null;

    static public void login(string _connectIp, int _port, int _clientType, string _userName, string _password, string _customMsg = "")
    {
        // Logging out the old client first keeps at most one connection owned by _g_instance.
        if (_g_instance != null) {
            _g_instance.logout ();
            _g_instance = null;
		}

        _g_instance = new WCGLSClientListener(_connectIp, _port, _clientType, _userName, _password, _customMsg);
        _g_instance.login();
    }

    /// <summary>
    /// Stays 0 until login() runs; CheckSocketConnected treats anything under 0.1 as not started.
    /// </summary>
    float _m_ls_loginTime = 0;

    const float login_timeout = 5;

    protected WCGLSClientListener(string _connectIp, int _port, int _clientType, string _userName, string _password, string _customMsg)
        : base(_connectIp, _port, _clientType, _userName, _password, _customMsg)
    {
    }

    protected override void login()
    {
        base.login(1048576);

        _m_ls_loginTime = Time.realtimeSinceStartup;

        // The timeout check runs on every timer tick until Dispose, LoginSuc or RetryLogin
        // unregisters it.
        SlgMsgSend.RegisterMsg (SlgMsgType.TimerInSecond, CheckSocketConnected);
    }

    protected override void Dispose()
    {
        SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CheckSocketConnected);
    }

    public override void receiveMes(byte[] _mes)
    {
        // The dispatcher receives this client along with the bytes, so handlers can reply on the
        // same connection.
        Singleton<WCGLSProtocolDispather>.instance.DealProtocol(this, _mes);
    }

    public override void InitFail()
    {
        //初始化连接失败（没网）.
        Dispose();
        _g_instance = null;

        // Failures 1 and 2 retry on their own; on the third the counter is reset to 0 and the
        // prompt's button schedules one more login.
        ++_m_iReconnectTime;
        if (_m_iReconnectTime < 3) {
            Debug.LogError("初始化连接失败，1秒后重试登录！");
			// This goes through the static login, which builds a new instance from the stored
			// connection values; _customMsg is not passed, so the new client gets the default "".
			ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{login(getConnectIP(), getConnectPort(), getClientType(), getUserName(), getUserPassword());}), 1);
			
        }
        else {
            _m_iReconnectTime = 0;

            WCGPMesMgr.instance.showOneBtnMes (
                "Failed to initialize connection！Please check your network！",
                    "Confirm",
                    () => {
                            //开MonoTask目的是重连不要马上就连
							ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{login(getConnectIP(),getConnectPort(),getClientType(),getUserName(),getUserPassword());}), 1);
                    });
        }
    }

    public override void ConnectFail()
    {
		// Same counting as InitFail, but after the third failure the button calls RetryLogin,
		// which logs in again through the SDK instead of reconnecting directly.
		Dispose();
        _g_instance = null;

        ++_m_iReconnectTime;
        if (_m_iReconnectTime < 3) {
            Debug.LogError("连接服务器失败，1秒后重试登录！, ip: " + getConnectIP() + "\tport: " + getConnectPort() + "\tuser: " + getUserName());
			ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>{login(getConnectIP(), getConnectPort(), getClientType(), getUserName(), getUserPassword());}), 1);
								
        }
        else {
            _m_iReconnectTime = 0;

            WCGPMesMgr.instance.showOneBtnMes (
                "Failed to connect to server！Please check your network！", 
                    "Confirm", 

                    () => {
                RetryLogin();
                    });
        }
    }

    public override void LoginFail()
    {
        //login account dismatch, no such user name or error user password
		Dispose();
		// Bad credentials clear the saved token info, and there is no automatic retry or failure
		// count here.
		WCGLoginTokenSetting.instance.ClearSettinInfo();
		_g_instance = null;
		WCGPMesMgr.instance.showOneBtnMes (
				"Wrong username or password！",
				"Confirm", 
				() => {
				RetryLogin();
				}
			 );
    }

    public override void Disconnect(DisconnectReason _reason)
    {
        Dispose();
		_g_instance = null;
		// A dropped connection is not counted; a new login is scheduled only when the user taps
		// Retry.
		WCGPMesMgr.instance.showOneBtnMes(

         "Server disconnected !", "Retry", () =>
           {
               ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask( () =>
               {
                   login(getConnectIP(), getConnectPort(), getClientType(), getUserName(), getUserPassword());
               }), 1);
           });
    }

    public override void LoginSuc(string _customRetMsg)
    {
        //方法A
        SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CheckSocketConnected);

        EnterMainStageProgress.SetProgress (0.3f, "30%", "#logining");
        Debug.Log("LS Server Login Suc! code: " + _customRetMsg);

        //记录本机使用过的账号
        try {

            // Each bookkeeping step has its own try, so one failure is logged without skipping the
            // later steps or the basic-info request.
            Singleton<WCGAccountMgr>.instance.RecordUser(getUserName(), getUserPassword());
        } catch (System.Exception e) {
            UnityEngine.Debug.LogErrorFormat("增加用户数据时异常 ErrorMsg: {0}", e.Message);
        }
        //设定当前使用账号
        try {
            Singleton<WCGAccountMgr>.instance.setCurUseUser(getUserName());

        } catch (System.Exception e) {
            UnityEngine.Debug.LogErrorFormat("设置当前使用用户时异常 ErrorMsg: {0}", e.Message);
        }
        //保存 LoginToken
        try {
            WCGLoginTokenSetting.instance.SaveLoginToken(getUserName(), _customRetMsg);
        } catch (System.Exception e) {
            UnityEngine.Debug.LogErrorFormat("保存当前登录回调LoginToken时异常 ErrorMsg: {0}", e.Message);
        }

        try {
            //查询游客用户绑定状态
            if (Ixdalor2SDKUserRegistLocalSave.instance.Orgfrom == "guest") {
                //获取是否绑定
                WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqGuestBindState();
            }

        } catch (System.Exception e) {
            UnityEngine.Debug.LogErrorFormat("查询游客用户绑定状态时异常 ErrorMsg: {0}", e.Message);
        }

        // Asking for basic info is the next step of login once the account data is stored.
        sendMesByLog(WCGLSWriter_001_LoginOp.make_001_001_ReqBasicInfo());
    }



    public void sendMesByLog(ALBasicProtocolPack._IALProtocolStructure _mes)
    {
        // Only the log line depends on the printProtocol setting, and reconnect-login packets are
        // never logged; every packet is sent either way.
        if (Singleton<WCGGame>.instance.mainCamera.wcgGameSetting.printProtocol) {
            if (_mes is cs_000_basicop.cs_reconect_loginpro) {

            } else {

                WCGCommon.NetSend(string.Format("<color=red>C -> S: {0} ; </color> {1}", _mes.GetType().Name, WCGCommon.GetInfoPropertys(_mes)));
            }
        }
        sendMes(_mes);
    }

    protected override bool _onInitConnection()
    {
        return true;
    }

    void endLoginWait()
    {
        // Leaves the loading scene only if it is currently entered.
        if(_NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.isEntered) _NORRADORBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.quitScene ();
    }

    /// <summary>
    /// Runs each timer tick. For example, with login at 100.0 and a tick at 115.5, the elapsed 15.5
    /// is over 15, so TimeoutPrcess runs.
    /// </summary>
    void CheckSocketConnected(object _obj)
    {
        if (_m_ls_loginTime < 0.1f) {
            return;
        }

        var subtractVal = Time.realtimeSinceStartup - _m_ls_loginTime;
        Debug.Log(subtractVal);
        var userName = getUserName();

        if (subtractVal > 15) {

            var MsgError = string.Format("登录LS超时15s！ 进入超时处理, 用户名:{0}", userName);
            Debug.unityLogger.LogError("LSLoginError", MsgError);

            TimeoutPrcess();
        }
    }

    /// <summary>
    /// Static and shared across instances; counts RetryLogin attempts and is reset only by
    /// TimeoutPrcess.
    /// </summary>
    static int retryCount = 0;
    public void RetryLogin()
    {
        // With no network the failure goes to the login stage without using up a retry.
        if (Application.internetReachability == NetworkReachability.NotReachable) {
            WCGPStageLogin.OnFailProcess(LoginStageError.download_disconnect, "Internet is not reachable");
            return;
        }

        ++retryCount;

        // Calls 1 to 3 log in again; the fourth goes to the timeout handler, which zeroes the
        // count and shows the retry prompt again.
        if (retryCount > 3) {
            Debug.unityLogger.LogError("LSLoginError", "登录LS登录重试超过3次, 按超时处理！");
            TimeoutPrcess();
            return;
        }

        //关闭LS超时
        SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CheckSocketConnected);

        // Logs in again through the SDK data manager with the saved login type.
        WCGSingleton<WCGSDKDataMgr>.instance.ReLogin(WCGSDKLocalSave.instance.LoginType);
    }

    void TimeoutPrcess()
    {
        retryCount = 0;

        // Logs out whichever client is current in _g_instance, which may not be this one, and then
        // disposes this one.
        if (_g_instance != null) _g_instance.logout();
        _g_instance = null;

        Dispose();

        var connectionString = SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");

        // A result that still starts with '#' is treated as having no translation and is replaced
        // by the English fallback.
        if (connectionString[0] == '#') {
            connectionString = "Network unreachable, please check network !";
        }

        WCGPMesMgr.instance.showOneBtnMes(connectionString, SLGLanguageSqlite.instance.getLanguage("#retry"),
            () => {
            RetryLogin();
        });
    }
}
}
