/*
 * Routes the reply to an external announcement update: a success code reaches GuildMgr, and any
 * other code only shows a tip.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GSSubDealer_010_020_GuildExternalAnnouceUpdateRes: WCGSubDealer<GC2GS_010_020_GuildExternalAnnouceUpdateRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_020_GuildExternalAnnouceUpdateRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				Singleton<GuildMgr>.instance.Recv_010_020_GuildExternalAnnouceUpdateRes (_msg);
			} else {
				// The language key is GuildError_ plus the code's GuildResEnum member name.
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
