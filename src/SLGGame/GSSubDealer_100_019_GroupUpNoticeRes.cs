/*
 * Each GroupUpNoticeRes goes whole and unchanged to the shared CharacterMgr, which applies the
 * group change; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_019 GroupUpNoticeRes: CharacterMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_019_GroupUpNoticeRes : WCGSubDealer<GC2GS_100_019_GroupUpNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_019_GroupUpNoticeRes _msg)
        {
            // This is a separate CharacterMgr handler from the experience and VIP notices.
            Singleton<CharacterMgr>.instance.Recv_100_019_GroupUpNoticeRes(_msg);
        }
    }
}
