using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_002_GuildListRes: WCGSubDealer<GC2GS_010_002_GuildListRes>
	{
		/// <summary>
		/// The guilds found by a search go to GuildMgr; a failed search shows the GuildError_ tip.
		/// </summary>
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_002_GuildListRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				Singleton<GuildMgr>.instance.Recv_010_002_GuildListRes (_msg);
			} else {
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
