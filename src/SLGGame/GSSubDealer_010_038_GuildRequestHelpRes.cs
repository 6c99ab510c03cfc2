/*
 * Shows a tip for the help request reply and does nothing else: the GuildHelpSendOk text on
 * success, or the GuildError_ text for any other code, and GuildMgr is not called.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_038_GuildRequestHelpRes: WCGSubDealer<GC2GS_010_038_GuildRequestHelpRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_038_GuildRequestHelpRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				// On success this dealer only shows confirmation text.
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildHelpSendOk"));
			} else {
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
