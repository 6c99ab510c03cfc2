using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_009 TeamInfoNoticeRes: a team's heroes and soldiers: BattleTeamMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_009_TeamInfoNoticeRes : WCGSubDealer<GC2GS_100_009_TeamInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_009_TeamInfoNoticeRes _msg)
        {
            Singleton<BattleTeamMgr>.instance.Recv_100_009_TeamInfoNoticeRes(_msg);
        }
    }
}
