/*
 * Handles reply 001_001: stores the uid from the message in WCGAccountMgr.UID, refreshes the
 * player id in CharacterMgr, reports the login success event and sets the Bugly user id to that
 * player id. It then sends the 001_002 enter-game request, whose reply is handled by
 * WCGLSSubDealer_001_002_EnterGameRes.
 */
using ALBasicProtocolPack;
using UnityEngine;
using WCGLS2GC.p001_BasicOp;

namespace SLGGame
{
    public class WCGLSSubDealer_001_001_RetBasicInfo : WCGSubDealer<WCGLS2GC_001_001_RetBasicInfo>
    {

        protected override void _dealProtocolByLog(
            ALBasicProtocolPack._IALProtocolDealer _dealer,
            WCGLS2GC_001_001_RetBasicInfo _msg)
        {
            Debug.Log("user id: " + _msg.getUid());

            Singleton<WCGAccountMgr>.instance.UID = _msg.getUid();

            Singleton<CharacterMgr>.instance.SetPlayerID();

            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(Singleton<CharacterMgr>.instance.PlayerId.ToString(),
                EWCGMechanistPHPEventIndex.LOGIN_GAMESERVER_SUC,
                string.Empty,
                true, false);

            BuglyAgent.SetUserId(Singleton<CharacterMgr>.instance.PlayerId.ToString());

            // Sent last because the enter-game reply handling passes WCGAccountMgr.UID to the gate
            // login, so the uid must already be stored.
            WCGLSClientListener.instance.sendMesByLog(WCGLSWriter_001_LoginOp.make_001_002_EnterGame());

        }
    }
}
