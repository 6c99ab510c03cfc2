/*
 * Registers the gift messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regGiftOp()
        {
            RegProtocol(new WCGSGMainDealer_030_GiftOp());
        }
    }
}
