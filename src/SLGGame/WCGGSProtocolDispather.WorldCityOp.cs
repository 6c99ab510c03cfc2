/*
 * Registers the world city messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regWorldCityOp()
        {
            RegProtocol(new WCGSGMainDealer_005_WorldCityOp());
        }
    }
}
