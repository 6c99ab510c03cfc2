using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 030 of the game server: gift bags.
    /// </summary>
    public class WCGSGMainDealer_030_GiftOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_030_GiftOp()
            : base(30, 10)
        {
            regDealer(new GSSubDealer_030_001_GiftInfoListRes());
        }
    }
}
