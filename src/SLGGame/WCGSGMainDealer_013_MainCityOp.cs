using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 013 of the game server: the player's city.
    /// </summary>
    public class WCGSGMainDealer_013_MainCityOp : ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_013_MainCityOp()
            : base(13, 20)
        {
            regDealer(new GSSubDealer_013_006_GarrisonWallRes());
            regDealer(new GSSubDealer_013_007_WithdrawGarrisonWallRes());
            regDealer(new GSSubDealer_013_010_UserProsperityRes());
        }
    }
}
