/*
 * Connects server message group 10 to its handlers. The constructor gives the base class the group
 * number 10 and a second value, 70, then passes thirty-one sub-dealers to regDealer, one for each
 * guild response or notice. All registration happens here at construction, and this class adds no
 * other members.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// Main dealer for message group 010 of the game server: the guild.
    /// </summary>
    public class WCGSGMainDealer_010_GuildOp : ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// Each sub-dealer instance is created once for each group object built.
        /// </summary>
        public WCGSGMainDealer_010_GuildOp()
            : base(10, 70)
        {
            // The dealers appear in ascending order of the sub-order number in their class names,
            // from 002 to 061, so a new one goes in by its number.
            regDealer(new GSSubDealer_010_002_GuildListRes());
            regDealer(new GSSubDealer_010_003_GuildApplyRes());
            regDealer(new GSSubDealer_010_010_GuildMemberInfoListRes());
            regDealer(new GSSubDealer_010_020_GuildExternalAnnouceUpdateRes());
            regDealer(new GSSubDealer_010_021_GuildInternalAnnouceUpdateRes());
            regDealer(new GSSubDealer_010_022_GuildJobUpdateRes());
            regDealer(new GSSubDealer_010_023_GuildLevelUpdateRes());
            regDealer(new GSSubDealer_010_024_GuildMemberInviteAddRes());
            regDealer(new GSSubDealer_010_025_GuildMemberAddRes());
            regDealer(new GSSubDealer_010_026_GuildLangUpdateRes());
            regDealer(new GSSubDealer_010_028_GuildPresidentApplyAddRes());
            regDealer(new GSSubDealer_010_029_GuildPresidentApplyDelRes());
            regDealer(new GSSubDealer_010_030_GuildPresidentOneKeyAgreeRes());
            regDealer(new GSSubDealer_010_031_GuildPresidentOneKeyRefuseRes());
            regDealer(new GSSubDealer_010_032_GuildPresidentKickRes());
            // The help dealers (033 to 038) sit together, as do the owned-city ones (041 to 049)
            // further down.
            regDealer(new GSSubDealer_010_033_GuildHelpListRes());
            regDealer(new GSSubDealer_010_034_GuildHelpOtherRes());
            regDealer(new GSSubDealer_010_035_GuildOneKeyHelpRes());
            regDealer(new GSSubDealer_010_036_GuildHelpUpdateRes());
            regDealer(new GSSubDealer_010_037_GuildHelpDelRes());
            regDealer(new GSSubDealer_010_038_GuildRequestHelpRes());
            regDealer(new GSSubDealer_010_039_GuildMemberApplyRefusedRes());
            regDealer(new GSSubDealer_010_040_GuildInfoUpdateRes());
            regDealer(new GSSubDealer_010_041_GuildOwnCityListRes());
            regDealer(new GSSubDealer_010_042_GuildAbandonOwnCityRes());
            regDealer(new GSSubDealer_010_046_GuildOwnCityAddRes());
            regDealer(new GSSubDealer_010_048_GuildOwnCityDelRes());
            regDealer(new GSSubDealer_010_049_GuildCityLevelUpRes());
            regDealer(new GSSubDealer_010_051_GuildProsperityUpdateRes());
            regDealer(new GSSubDealer_010_054_GuildDonateRes());
            regDealer(new GSSubDealer_010_061_GuildGoalInfoRes());
        }
    }
}
