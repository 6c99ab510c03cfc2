using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_054_GuildDonateRes: WCGSubDealer<GC2GS_010_054_GuildDonateRes>
	{
		/// <summary>
		/// A donation's gains come in their own notices (resources, daily record, prosperity); a refused one shows the GuildError_ tip.
		/// </summary>
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_054_GuildDonateRes _msg)
		{
			if (_msg.getResultCode () != (int)GuildResEnum.Success) {
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
