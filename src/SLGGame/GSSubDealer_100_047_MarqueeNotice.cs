/*
 * Routes the 100_047 marquee notice from the game server to the ChatMgr singleton and does no
 * other work on the message.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_047 MarqueeNotice: ChatMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_047_MarqueeNotice : WCGSubDealer<GC2GS_100_047_MarqueeNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_047_MarqueeNotice _msg)
        {
            Singleton<ChatMgr>.instance.Recv_100_047_MarqueeNotice(_msg);
        }
    }
}
