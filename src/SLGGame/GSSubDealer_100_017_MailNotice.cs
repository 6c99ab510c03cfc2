/*
 * Each MailNotice goes whole and unchanged to the shared MailMgr, which applies the new mail; this
 * method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_017 MailNotice: MailMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_017_MailNotice : WCGSubDealer<GC2GS_100_017_MailNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_017_MailNotice _msg)
        {
            // MailMgr also takes the 011_003 read reply and the 100_042 update notice.
            Singleton<MailMgr>.instance.Recv_100_017_MailNotice(_msg);
        }
    }
}
