/*
 * Registers the activity messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regActivityOp()
        {
            RegProtocol(new WCGSGMainDealer_028_ActivityOp());
        }
    }
}
