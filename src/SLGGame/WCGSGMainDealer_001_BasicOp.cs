/*
 * Connects server message group 1 to its handlers. The constructor gives the base class the group
 * number 1 and a second value, 20, then passes one sub-dealer object to regDealer for each
 * response or notice it handles. All of this happens once, at construction, so handling another
 * message in this group takes one more regDealer line here.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 001 of the game server: the gate (basic info, heartbeat, relogin key) and the player's basic operations.
    /// </summary>
    public class WCGSGMainDealer_001_BasicOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_001_BasicOp()
            : base(1, 20)
        {
            // The dealers are registered in ascending order of the sub-order number in each class
            // name.
            regDealer(new WCGGSSubDealer_001_001_ReqBasicInfo());
            regDealer(new WCGGSSubDealer_001_002_HeartPack());
            regDealer(new WCGGSSubDealer_001_003_ReRetReloginKey());
            regDealer(new GSSubDealer_001_006_GetOtherBaseInfoRes());
            regDealer(new GSSubDealer_001_008_GetOtherBaseByNameRes());
            regDealer(new GSSubDealer_001_009_SetGuideInfoRes());
            regDealer(new GSSubDealer_001_010_SetLanguageTypeRes());
            regDealer(new GSSubDealer_001_011_GetGuideInfoRes());
            regDealer(new GSSubDealer_001_012_UserNameRes());
            regDealer(new GSSubDealer_001_013_GetServerInfoRes());
            regDealer(new GSSubDealer_001_014_SetFirstBindSucRes());
            regDealer(new GSSubDealer_001_015_CounterChangeResNotice());
            regDealer(new GSSubDealer_001_016_ForceOfflineNoticeRes());
            regDealer(new GSSubDealer_001_018_ReqAccountInfoRes());
        }
    }
}
