/*
 * Registers the task messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regTaskOp()
        {
            RegProtocol(new WCGSGMainDealer_024_TaskOp());
        }
    }
}
