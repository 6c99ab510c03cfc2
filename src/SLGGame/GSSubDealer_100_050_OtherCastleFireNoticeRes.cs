/*
 * Passes each 100_050 notice about another castle's fire unchanged to the WorldMapResource
 * singleton. The dealer keeps no state and does nothing else with the message.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_050 OtherCastleFireNoticeRes: WorldMapResource applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_050_OtherCastleFireNoticeRes : WCGSubDealer<GC2GS_100_050_OtherCastleFireNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_050_OtherCastleFireNoticeRes _msg)
        {
            Singleton<WorldMapResource>.instance.Recv_100_050_OtherCastleFireNoticeRes(_msg);
        }
    }
}
