/*
 * Handles the one-key agree reply: a success code goes to GuildMgr, and any other code shows a
 * GuildError_ tip looked up by the GuildResEnum member name.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_030_GuildPresidentOneKeyAgreeRes : WCGSubDealer<GC2GS_010_030_GuildPresidentOneKeyAgreeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_030_GuildPresidentOneKeyAgreeRes _msg)
		{
            if (_msg.getResultCode() == (int)GuildResEnum.Success) {
                Singleton<GuildMgr>.instance.Recv_010_030_GuildPresidentOneKeyAgreeRes(_msg);
            } else {
                // GuildMgr is skipped when the reply fails.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
            }
		}
	}
}
