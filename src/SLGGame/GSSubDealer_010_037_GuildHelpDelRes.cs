/*
 * Forwards each help delete reply to the GuildMgr singleton, leaving any result code for GuildMgr.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_037_GuildHelpDelRes: WCGSubDealer<GC2GS_010_037_GuildHelpDelRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_037_GuildHelpDelRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_037_GuildHelpDelRes (_msg);
		}
	}
}
