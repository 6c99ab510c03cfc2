/*
 * Each MailUpdateNoticeRes goes whole and unchanged to the shared MailMgr, which updates the mail;
 * this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_042 MailUpdateNoticeRes: MailMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_042_MailUpdateNoticeRes : WCGSubDealer<GC2GS_100_042_MailUpdateNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_042_MailUpdateNoticeRes _msg)
        {
            // This update handler is separate from the 100_017 new-mail handler on MailMgr.
            Singleton<MailMgr>.instance.Recv_100_042_MailUpdateNoticeRes(_msg);
        }
    }
}
