using GC2GS.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// 001_018 the account's info: whether its first bind reward was taken.
    /// </summary>
    public class GSSubDealer_001_018_ReqAccountInfoRes : WCGSubDealer<GC2GS_001_018_ReqAccountInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_001_018_ReqAccountInfoRes _msg)
        {
            Singleton<CharacterMgr>.instance.SetFirstBlind(_msg.getFirstBind());
        }
    }
}
