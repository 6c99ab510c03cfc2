using GC2GS.p007_OtherOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 007_005 a page of the ranking: the leaderboard shows it if its tab is still selected.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_007_005_GuildRankRes : WCGSubDealer<GC2GS_007_005_GuildRankRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_007_005_GuildRankRes _msg)
        {
            SLGBasicUIWnd<GuiWndLeaderBoard, GuiMonoLeaderBoard>.instance.RecRankList(_msg);
        }
    }
}
