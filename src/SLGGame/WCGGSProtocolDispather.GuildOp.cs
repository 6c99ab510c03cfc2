/*
 * Registers the guild messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regGuildOp()
        {
            RegProtocol(new WCGSGMainDealer_010_GuildOp());
        }
    }
}
