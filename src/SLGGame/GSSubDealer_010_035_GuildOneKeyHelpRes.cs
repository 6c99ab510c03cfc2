/*
 * Handles the one-key help reply: on a success code GuildMgr processes it, and otherwise the
 * player sees a tip keyed GuildError_ plus the GuildResEnum name.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_035_GuildOneKeyHelpRes: WCGSubDealer<GC2GS_010_035_GuildOneKeyHelpRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_035_GuildOneKeyHelpRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				Singleton<GuildMgr>.instance.Recv_010_035_GuildOneKeyHelpRes (_msg);
			} else {
				// Failed replies end here.
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
