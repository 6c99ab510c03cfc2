using System.Collections.Generic;
using GarvaFen;
using GC2GS.p001_BasicOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Client of the game server (its gate). At most one instance is current, held in _g_instance. It logs in
    /// with the player's uid and the check code the login server gave, asks for the basic info (whose reply
    /// counts the login step as done) and sends a heartbeat every few seconds. Received messages go to the
    /// game server's dispatcher once local resources have loaded; earlier ones wait for onLocalResLoadOver. A
    /// lost connection logs in again with the relogin key the server sent.
    /// </summary>
    public partial class WCGGSClientListener : _AALBasicClient
    {
        const int _GS_CLIENT_TYPE = 1;
        const int _BUFFER_SIZE = 4194304;
        const int _HEART_INTERVAL = 10;
        const int _MAX_CONNECT_RETRY = 3;

        static WCGGSClientListener _g_instance = null;
        static readonly ALStepCounter _g_loginStepCounter = new ALStepCounter();
        static string _g_sReloginKey = string.Empty;
        static bool _g_bLocalResLoaded = false;
        static readonly List<byte[]> _g_lWaitingMes = new List<byte[]>();
        static int _g_iReconnectTime = 0;

        public static WCGGSClientListener instance
        {
            get { return _g_instance; }
        }

        /// <summary>
        /// Steps of the game server login; the basic info reply adds the done step.
        /// </summary>
        public static ALStepCounter loginStepCounter
        {
            get { return _g_loginStepCounter; }
        }

        /// <summary>
        /// Logs out any current instance first, so two game server connections never stay current at once.
        /// </summary>
        public static void login(string _connectIp, int _port, long _uid, string _checkCode)
        {
            _start(_connectIp, _port, _uid.ToString(), _checkCode, false);
        }

        public static void setReloginKey(string _reloginKey)
        {
            _g_sReloginKey = _reloginKey ?? string.Empty;
        }

        /// <summary>
        /// Local resources are loaded: the messages that waited for them are dealt with, in order.
        /// </summary>
        public static void onLocalResLoadOver()
        {
            _g_bLocalResLoaded = true;
            List<byte[]> waiting = new List<byte[]>(_g_lWaitingMes);
            _g_lWaitingMes.Clear();
            if (null == _g_instance)
            {
                return;
            }
            for (int i = 0; i < waiting.Count; i++)
            {
                Singleton<WCGGSProtocolDispather>.instance.DealProtocol(_g_instance, waiting[i]);
            }
        }

        static void _start(string _connectIp, int _port, string _uid, string _password, bool _isRelogin)
        {
            if (null != _g_instance)
            {
                _g_instance.logout();
                _g_instance = null;
            }
            _g_lWaitingMes.Clear();
            _g_instance = new WCGGSClientListener(_connectIp, _port, _uid, _password, _isRelogin);
            _g_instance.login();
        }

        readonly bool _m_bIsRelogin;
        int _m_iHeartCount = 0;

        protected WCGGSClientListener(string _connectIp, int _port, string _uid, string _password, bool _isRelogin)
            : base(_connectIp, _port, _GS_CLIENT_TYPE, _uid, _password, _isRelogin ? "relogin" : string.Empty)
        {
            _m_bIsRelogin = _isRelogin;
        }

        protected override void login()
        {
            base.login(_BUFFER_SIZE);
        }

        protected override void Dispose()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _onTimerInSecond);
        }

        protected override bool _onInitConnection()
        {
            return true;
        }

        public override void receiveMes(byte[] _mes)
        {
            if (!_g_bLocalResLoaded)
            {
                _g_lWaitingMes.Add(_mes);
                return;
            }
            Singleton<WCGGSProtocolDispather>.instance.DealProtocol(this, _mes);
        }

        /// <summary>
        /// After a relogin the session goes on (listeners hear RECONNECTED); after a first login the basic
        /// info is asked for.
        /// </summary>
        public override void LoginSuc(string _customRetMsg)
        {
            _g_iReconnectTime = 0;
            Debug.Log("GS Server Login Suc! " + getConnectIP() + ":" + getConnectPort());
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _onTimerInSecond);
            if (_m_bIsRelogin)
            {
                SlgMsgSend.SendMsg(SlgMsgType.RECONNECTED, null);
                return;
            }
            sendMesByLog(new GC2GS_001_001_ReqBasicInfo());
        }

        /// <summary>
        /// The first and second failures retry after 1 second; the third shows a dialog whose button retries.
        /// </summary>
        public override void InitFail()
        {
            _retryConnect("Failed to initialize connection！Please check your network！");
        }

        public override void ConnectFail()
        {
            _retryConnect("Failed to connect to server！Please check your network！");
        }

        /// <summary>
        /// The server refused the check code (or the relogin key): the whole login starts again.
        /// </summary>
        public override void LoginFail()
        {
            Dispose();
            _g_instance = null;
            Debug.LogError("GS login refused, user: " + getUserName());
            WCGPMesMgr.instance.showOneBtnMes("Login to the game server failed！", "Confirm", () => { _restartLogin(); });
        }

        public override void Disconnect(DisconnectReason _reason)
        {
            Dispose();
            _g_instance = null;
            Debug.LogError("GS disconnected: " + _reason);
            string ip = getConnectIP();
            int port = getConnectPort();
            string uid = getUserName();
            WCGPMesMgr.instance.showOneBtnMes("Server disconnected !", "Retry", () =>
            {
                if (string.IsNullOrEmpty(_g_sReloginKey))
                {
                    _restartLogin();
                    return;
                }
                _start(ip, port, uid, _g_sReloginKey, true);
            });
        }

        /// <summary>
        /// Always sends the message; the printProtocol setting only controls logging.
        /// </summary>
        public void sendMesByLog(ALBasicProtocolPack._IALProtocolStructure _mes)
        {
            if (ALSOGlobalSetting.Instance.printProtocol)
            {
                WCGCommon.NetSend(string.Format("<color=red>C -> S: {0} ; </color> {1}", _mes.GetType().Name, WCGCommon.GetInfoPropertys(_mes)));
            }
            sendMes(_mes);
        }

        /// <summary>
        /// Asks for the tutorial progress; its reply sends the player into the tutorial or the city.
        /// </summary>
        public void reqGuideInfo()
        {
            sendMesByLog(new GC2GS_001_011_GetGuideInfo());
        }

        void _onTimerInSecond(object _obj)
        {
            if (++_m_iHeartCount < _HEART_INTERVAL)
            {
                return;
            }
            _m_iHeartCount = 0;
            if (isLogin)
            {
                sendMes(new WCGGS2GC_001_002_HeartPack());
            }
        }

        void _retryConnect(string _tip)
        {
            Dispose();
            _g_instance = null;
            string ip = getConnectIP();
            int port = getConnectPort();
            string uid = getUserName();
            string password = getUserPassword();
            bool isRelogin = _m_bIsRelogin;
            ++_g_iReconnectTime;
            if (_g_iReconnectTime < _MAX_CONNECT_RETRY)
            {
                Debug.LogError("GS connect fail, retry in 1 second, ip: " + ip + " port: " + port);
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => { _start(ip, port, uid, password, isRelogin); }), 1);
                return;
            }
            _g_iReconnectTime = 0;
            WCGPMesMgr.instance.showOneBtnMes(_tip, "Confirm", () =>
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => { _start(ip, port, uid, password, isRelogin); }), 1);
            });
        }

        /// <summary>
        /// Back to the login server, which hands out a new check code (WCGGSClientListener.RestartLogin.cs).
        /// </summary>
        static partial void _restartLogin();
    }
}
