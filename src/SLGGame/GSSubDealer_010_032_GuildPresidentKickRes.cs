/*
 * Handles the kick reply: GuildMgr gets the message only when its result code equals
 * GuildResEnum.Success, and otherwise a localized tip is shown.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GSSubDealer_010_032_GuildPresidentKickRes: WCGSubDealer<GC2GS_010_032_GuildPresidentKickRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_032_GuildPresidentKickRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				Singleton<GuildMgr>.instance.Recv_010_032_GuildPresidentKickRes (_msg);
			} else {
				// The enum cast turns the raw code into its member name for the GuildError_ key.
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
