/*
 * Each StrengthScoreNoticeRes goes whole and unchanged to the shared CharacterMgr, which stores
 * the score; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_032 StrengthScoreNoticeRes: CharacterMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_032_StrengthScoreNoticeRes : WCGSubDealer<GC2GS_100_032_StrengthScoreNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_032_StrengthScoreNoticeRes _msg)
        {
            // The dealer argument is not used; only the message reaches CharacterMgr.
            Singleton<CharacterMgr>.instance.Recv_100_032_StrengthScoreNoticeRes(_msg);
        }
    }
}
