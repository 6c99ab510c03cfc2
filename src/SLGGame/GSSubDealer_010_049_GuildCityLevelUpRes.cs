/*
 * Passes each city level-up reply directly to the GuildMgr singleton; this dealer has no
 * result-code branch.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_049_GuildCityLevelUpRes : WCGSubDealer<GC2GS_010_049_GuildCityLevelUpRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_049_GuildCityLevelUpRes _msg)
		{
            Singleton<GuildMgr>.instance.Recv_010_049_GuildCityLevelUpRes(_msg);
		}
	}
}
