/*
 * Each ActorInfoNoticeRes goes whole and unchanged to BizHero, which keeps the hero data; this
 * method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_008 ActorInfoNoticeRes: the player's heroes: BizHero keeps them.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_008_ActorInfoNoticeRes : WCGSubDealer<GC2GS_100_008_ActorInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_008_ActorInfoNoticeRes _msg)
        {
            // The call goes through the HeroModule.BizHero member directly, not through a
            // Singleton instance as in the other notices.
            HeroModule.BizHero.Recv_100_008_ActorInfoNoticeRes(_msg);
        }
    }
}
