using GC2GS.p007_OtherOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 007_004 a page of the ranking: the leaderboard shows it if its tab is still selected.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_007_004_PlayerRankRes : WCGSubDealer<GC2GS_007_004_PlayerRankRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_007_004_PlayerRankRes _msg)
        {
            SLGBasicUIWnd<GuiWndLeaderBoard, GuiMonoLeaderBoard>.instance.RecRankList(_msg);
        }
    }
}
