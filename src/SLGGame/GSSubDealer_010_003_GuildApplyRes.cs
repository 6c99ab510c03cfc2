using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_003_GuildApplyRes: WCGSubDealer<GC2GS_010_003_GuildApplyRes>
	{
		/// <summary>
		/// An accepted application goes to GuildMgr; a refused one shows the GuildError_ tip.
		/// </summary>
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_003_GuildApplyRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				Singleton<GuildMgr>.instance.Recv_010_003_GuildApplyRes (_msg);
			} else {
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
