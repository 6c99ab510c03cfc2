/*
 * Routes the reply to an internal announcement update: a success code reaches GuildMgr, and any
 * other code only shows a tip.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GSSubDealer_010_021_GuildInternalAnnouceUpdateRes: WCGSubDealer<GC2GS_010_021_GuildInternalAnnouceUpdateRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_021_GuildInternalAnnouceUpdateRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				Singleton<GuildMgr>.instance.Recv_010_021_GuildInternalAnnouceUpdateRes (_msg);
			} else {
				// A code without a named GuildResEnum member puts its digits in the key after
				// GuildError_.
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
