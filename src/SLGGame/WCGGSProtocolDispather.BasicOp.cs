/*
 * Registers the basic messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regBasicOp()
        {
            RegProtocol(new WCGSGMainDealer_001_BasicOp());
        }
    }
}
