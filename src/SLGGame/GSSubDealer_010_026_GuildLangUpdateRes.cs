/*
 * Handles the reply to a guild language change: on success it shows a confirmation tip and then
 * updates GuildMgr, and on failure it shows only the error tip.
 */
using GC2GS.p010_GuildOp;
using XLua;

namespace SLGGame
{
    [Hotfix]
	public class GSSubDealer_010_026_GuildLangUpdateRes : WCGSubDealer<GC2GS_010_026_GuildLangUpdateRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_010_026_GuildLangUpdateRes _msg)
		{
            if (_msg.getResultCode() == (int)GuildResEnum.Success) {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildLangModifiedSuccess"));
                // The confirmation tip comes before GuildMgr handles the reply.
                Singleton<GuildMgr>.instance.Recv_010_026_GuildLangUpdateRes(_msg);
            } else {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_"+((GuildResEnum)_msg.getResultCode()).ToString()));
            }
            
		}
	}
}
