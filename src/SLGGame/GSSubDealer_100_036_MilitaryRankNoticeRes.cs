/*
 * Each MilitaryRankNoticeRes goes whole and unchanged to the shared CharacterMgr, which stores the
 * rank; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_036 MilitaryRankNoticeRes: CharacterMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_036_MilitaryRankNoticeRes : WCGSubDealer<GC2GS_100_036_MilitaryRankNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_036_MilitaryRankNoticeRes _msg)
        {
            // This handler is separate from CharacterMgr's strength score handler for 100_032.
            Singleton<CharacterMgr>.instance.Recv_100_036_MilitaryRankNoticeRes(_msg);
        }
    }
}
