/*
 * Passes each owned city list reply to the GuildMgr singleton; no result code is read here.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GSSubDealer_010_041_GuildOwnCityListRes: WCGSubDealer<GC2GS_010_041_GuildOwnCityListRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_041_GuildOwnCityListRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_041_GuildOwnCityListRes (_msg);
		}
	}
}
