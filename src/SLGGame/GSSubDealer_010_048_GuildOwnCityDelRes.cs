/*
 * Passes each owned city delete reply to the GuildMgr singleton, without checking any result code
 * here.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_048_GuildOwnCityDelRes: WCGSubDealer<GC2GS_010_048_GuildOwnCityDelRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_048_GuildOwnCityDelRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_048_GuildOwnCityDelRes (_msg);
		}
	}
}
