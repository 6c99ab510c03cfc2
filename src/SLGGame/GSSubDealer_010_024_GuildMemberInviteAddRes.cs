/*
 * Forwards each member invite add reply unchecked to the GuildMgr singleton, and any result code
 * is left for GuildMgr to interpret.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_024_GuildMemberInviteAddRes: WCGSubDealer<GC2GS_010_024_GuildMemberInviteAddRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_024_GuildMemberInviteAddRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_024_GuildMemberInviteAddRes (_msg);
		}
	}
}
