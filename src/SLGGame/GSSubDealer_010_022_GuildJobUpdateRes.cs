/*
 * Takes GC2GS_010_022_GuildMemberInfoUpdateRes replies: on a success code it passes them to
 * GuildMgr's member info handler, and otherwise it shows the matching GuildError_ tip text.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_022_GuildJobUpdateRes: WCGSubDealer<GC2GS_010_022_GuildMemberInfoUpdateRes>
	{
		protected override void _dealProtocolByLog (ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_022_GuildMemberInfoUpdateRes _msg)
		{
			if (_msg.getResultCode () == (int)GuildResEnum.Success) {
				Singleton<GuildMgr>.instance.Recv_010_022_GuildMemberInfoUpdateRes (_msg);
			} else {
				// Failed replies stop here, and GuildMgr is not told.
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo (SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
			}
		}
	}
}
