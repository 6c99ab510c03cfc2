/*
 * Registers the level messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regLevelOp()
        {
            RegProtocol(new WCGSGMainDealer_016_LevelOp());
        }
    }
}
