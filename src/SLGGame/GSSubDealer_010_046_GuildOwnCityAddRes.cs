/*
 * Passes each owned city add reply to the GuildMgr singleton, without checking any result code
 * here.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_046_GuildOwnCityAddRes: WCGSubDealer<GC2GS_010_046_GuildOwnCityAddRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_046_GuildOwnCityAddRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_046_GuildOwnCityAddRes (_msg);
		}
	}
}
