using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 007 of the game server: name checks and rankings.
    /// </summary>
    public class WCGSGMainDealer_007_OtherOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_007_OtherOp()
            : base(7, 10)
        {
            regDealer(new GSSubDealer_007_002_CheckNameRes());
            regDealer(new GSSubDealer_007_004_PlayerRankRes());
            regDealer(new GSSubDealer_007_005_GuildRankRes());
        }
    }
}
