/*
 * Forwards each member apply refused reply to the GuildMgr singleton without a result-code check
 * in this dealer.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GSSubDealer_010_039_GuildMemberApplyRefusedRes: WCGSubDealer<GC2GS_010_039_GuildMemberApplyRefusedRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_039_GuildMemberApplyRefusedRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_039_GuildMemberApplyRefusedRes (_msg);
		}
	}
}
