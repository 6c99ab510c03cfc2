/*
 * Registers the garrison team messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regGarrisonTeamOp()
        {
            RegProtocol(new WCGSGMainDealer_012_GarrisonTeamOp());
        }
    }
}
