/*
 * Forwards each help update reply to the GuildMgr singleton unchanged, with no result-code check
 * in this dealer.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_036_GuildHelpUpdateRes: WCGSubDealer<GC2GS_010_036_GuildHelpUpdateRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_036_GuildHelpUpdateRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_036_GuildHelpUpdateRes (_msg);
		}
	}
}
