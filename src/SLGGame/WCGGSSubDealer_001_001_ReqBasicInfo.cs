/*
 * Handles three game-server replies in the 001 group. The basic-info reply moves login forward and
 * stores the server's resource version and timezone. The heartbeat is accepted with no work. The
 * relogin-key reply stores the key on the client listener.
 */
using ALBasicProtocolPack;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 001_001_请求基本信息
    /// </summary>
	public class WCGGSSubDealer_001_001_ReqBasicInfo : WCGSubDealer<WCGGS2GC_001_001_RetBasicInfo>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, WCGGS2GC_001_001_RetBasicInfo _msg)
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty,EWCGMechanistPHPEventIndex.GS_001_001_SUC,string.Empty);

            // Account info (001_018) is requested only once basic info has arrived, and only then
            // is this login step counted as done.
            WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_018_ReqAccountInfo());
            

            WCGGSClientListener.loginStepCounter.addDoneStepCount();

            // The version and timezone are read from the reply after the follow-up request has
            // been sent.
            SLGGameResModule.instance.setServerResVersion(_msg.getVersion());
            Singleton<WCGGame>.instance.ServerTimeZone = _msg.getTimezone();
        }
    }

    /// <summary>
    /// 001_002_心跳包
    /// </summary>
	public class WCGGSSubDealer_001_002_HeartPack : _AALBasicProtocolSubOrderDealer<WCGGS2GC_001_002_HeartPack>
    {
        /// <summary>
        /// Unlike the other two, this class overrides _dealProtocol directly instead of
        /// WCGSubDealer's _dealProtocolByLog.
        /// </summary>
        protected override void _dealProtocol(_IALProtocolDealer _dealer, WCGGS2GC_001_002_HeartPack _msg)
        {
            //空协议
        }
    }

    /// <summary>
    /// 001_003_ 返回用于再登录使用的唯一
    /// </summary>
    public class WCGGSSubDealer_001_003_ReRetReloginKey: WCGSubDealer<WCGGS2GC_001_003_RetReloginKey>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, WCGGS2GC_001_003_RetReloginKey _msg)
        {
            // The static setter keeps the key on WCGGSClientListener itself, not on its instance.
            WCGGSClientListener.setReloginKey(_msg.getReloginKey());
        }
    }
}
