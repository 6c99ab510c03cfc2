/*
 * Registers the other messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regOtherOp()
        {
            RegProtocol(new WCGSGMainDealer_007_OtherOp());
        }
    }
}
