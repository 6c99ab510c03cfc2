/*
 * Registers the main city messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regMainCityOp()
        {
            RegProtocol(new WCGSGMainDealer_013_MainCityOp());
        }
    }
}
