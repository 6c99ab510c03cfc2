/*
 * Passes each prosperity update reply directly to the GuildMgr singleton, leaving result handling
 * to GuildMgr's Recv_010_051 method.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_051_GuildProsperityUpdateRes : WCGSubDealer<GC2GS_010_051_GuildProsperityUpdateRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_051_GuildProsperityUpdateRes _msg)
		{
            Singleton<GuildMgr>.instance.Recv_010_051_GuildProsperityUpdateRes(_msg);
		}
	}
}
