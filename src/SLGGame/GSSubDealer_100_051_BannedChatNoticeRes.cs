/*
 * Forwards each 100_051 banned-chat notice to the ChatMgr singleton, the same manager that takes
 * the 100_047 marquee notice; the dealer does nothing else.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_051 BannedChatNoticeRes: ChatMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_051_BannedChatNoticeRes : WCGSubDealer<GC2GS_100_051_BannedChatNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_051_BannedChatNoticeRes _msg)
        {
            Singleton<ChatMgr>.instance.Recv_100_051_BannedChatNoticeRes(_msg);
        }
    }
}
