/*
 * Registers the notice messages' main dealer with the game server dispatcher.
 */
namespace SLGGame
{
    public partial class WCGGSProtocolDispather
    {
        partial void _regNoticeOp()
        {
            RegProtocol(new WCGSGMainDealer_100_NoticeOp());
        }
    }
}
