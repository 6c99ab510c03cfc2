/*
 * Passes each help list reply straight to the GuildMgr singleton; this dealer reads no result
 * code.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_033_GuildHelpListRes: WCGSubDealer<GC2GS_010_033_GuildHelpListRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_033_GuildHelpListRes _msg)
		{
            Singleton<GuildMgr>.instance.Recv_010_033_GuildHelpListRes(_msg);
		}
	}
}
