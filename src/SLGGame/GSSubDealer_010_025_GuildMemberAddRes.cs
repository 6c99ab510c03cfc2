/*
 * Hands each member add reply to the GuildMgr singleton as it is; this dealer checks no result
 * code.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_025_GuildMemberAddRes: WCGSubDealer<GC2GS_010_025_GuildMemberAddRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_025_GuildMemberAddRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_025_GuildMemberAddRes (_msg);
		}
	}
}
