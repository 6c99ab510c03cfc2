using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_061_GuildGoalInfoRes: WCGSubDealer<GC2GS_010_061_GuildGoalInfoRes>
	{
		/// <summary>
		/// The guild's daily goals go to GuildMgr; a failed request shows the GuildError_ tip.
		/// </summary>
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_061_GuildGoalInfoRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				Singleton<GuildMgr>.instance.Recv_010_061_GuildGoalInfoRes (_msg);
			} else {
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
