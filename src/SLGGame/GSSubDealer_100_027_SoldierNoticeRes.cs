/*
 * Each SoldierNoticeRes goes whole and unchanged to the shared BattleTeamMgr, which updates the
 * soldiers; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_027 SoldierNoticeRes: BattleTeamMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_027_SoldierNoticeRes : WCGSubDealer<GC2GS_100_027_SoldierNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_027_SoldierNoticeRes _msg)
        {
            // BattleTeamMgr also takes the 100_009 team notice, through another handler.
            Singleton<BattleTeamMgr>.instance.Recv_100_027_SoldierNoticeRes(_msg);
        }
    }
}
