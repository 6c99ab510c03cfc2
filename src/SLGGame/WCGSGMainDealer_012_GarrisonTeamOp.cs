using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 012 of the game server: teams garrisoned in the player's city.
    /// </summary>
    public class WCGSGMainDealer_012_GarrisonTeamOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_012_GarrisonTeamOp()
            : base(12, 10)
        {
            regDealer(new GSSubDealer_012_001_GetGarrisonListRes());
            regDealer(new GSSubDealer_012_003_TeamRepatriatedRes());
        }
    }
}
