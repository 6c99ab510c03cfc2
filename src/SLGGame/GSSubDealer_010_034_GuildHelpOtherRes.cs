/*
 * Handles the reply to helping another member: success goes to GuildMgr, and any other result code
 * shows the localized GuildError_ tip instead.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GSSubDealer_010_034_GuildHelpOtherRes: WCGSubDealer<GC2GS_010_034_GuildHelpOtherRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_034_GuildHelpOtherRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				Singleton<GuildMgr>.instance.Recv_010_034_GuildHelpOtherRes (_msg);
			} else {
				// GuildMgr is not called on this path.
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
