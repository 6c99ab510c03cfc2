/*
 * Registers the mail messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regMailOp()
        {
            RegProtocol(new WCGSGMainDealer_011_MailOp());
        }
    }
}
