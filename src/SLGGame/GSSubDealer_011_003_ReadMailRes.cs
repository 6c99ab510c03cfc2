/*
 * Each ReadMailRes message goes whole and unchanged to the shared MailMgr instance, which reads
 * it; nothing is checked here.
 */
using GC2GS.p011_MailOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 011_003 ReadMailRes: MailMgr fills the mail's details.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_011_003_ReadMailRes : WCGSubDealer<GC2GS_011_003_ReadMailRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_011_003_ReadMailRes _msg)
        {
            // MailMgr also takes the 100_017 and 100_042 notices.
            Singleton<MailMgr>.instance.Recv_011_003_ReadMailRes(_msg);
        }
    }
}
