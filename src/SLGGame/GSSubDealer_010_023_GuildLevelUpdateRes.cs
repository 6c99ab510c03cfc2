/*
 * Passes each guild level update reply straight to GuildMgr with no result-code check here, so any
 * failure handling rests with GuildMgr.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_023_GuildLevelUpdateRes: WCGSubDealer<GC2GS_010_023_GuildLevelUpdateRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_023_GuildLevelUpdateRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_023_GuildLevelUpdateRes (_msg);
		}
	}
}
