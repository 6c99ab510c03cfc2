using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 011 of the game server: mail.
    /// </summary>
    public class WCGSGMainDealer_011_MailOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_011_MailOp()
            : base(11, 5)
        {
            regDealer(new GSSubDealer_011_003_ReadMailRes());
        }
    }
}
