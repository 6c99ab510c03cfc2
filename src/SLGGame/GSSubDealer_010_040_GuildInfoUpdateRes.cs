/*
 * Passes each guild info update reply to the GuildMgr singleton; this dealer checks no result
 * code.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_040_GuildInfoUpdateRes: WCGSubDealer<GC2GS_010_040_GuildInfoUpdateRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_040_GuildInfoUpdateRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_040_GuildInfoUpdateRes (_msg);
		}
	}
}
