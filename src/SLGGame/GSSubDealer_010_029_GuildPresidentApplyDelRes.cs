/*
 * Forwards each president apply delete reply to the GuildMgr singleton without checking its result
 * code here.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_029_GuildPresidentApplyDelRes: WCGSubDealer<GC2GS_010_029_GuildPresidentApplyDelRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_029_GuildPresidentApplyDelRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_029_GuildPresidentApplyDelRes (_msg);
		}
	}
}
