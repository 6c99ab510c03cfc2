/*
 * Forwards each president apply add reply to the GuildMgr singleton without checking its result
 * code here.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_028_GuildPresidentApplyAddRes: WCGSubDealer<GC2GS_010_028_GuildPresidentApplyAddRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_028_GuildPresidentApplyAddRes _msg)
		{
			Singleton<GuildMgr>.instance.Recv_010_028_GuildPresidentApplyAddRes (_msg);
		}
	}
}
