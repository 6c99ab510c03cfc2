using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 016 of the game server: levels.
    /// </summary>
    public class WCGSGMainDealer_016_LevelOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_016_LevelOp()
            : base(16, 10)
        {
            regDealer(new GSSubDealer_016_006_LevelCommitRes());
        }
    }
}
