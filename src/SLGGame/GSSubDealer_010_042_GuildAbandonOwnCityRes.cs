/*
 * Passes each abandon owned city reply to GuildMgr as it is, without checking its result code.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_042_GuildAbandonOwnCityRes: WCGSubDealer<GC2GS_010_042_GuildAbandonOwnCityRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_042_GuildAbandonOwnCityRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_042_GuildAbandonOwnCityRes (_msg);
		}
	}
}
