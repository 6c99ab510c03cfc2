/*
 * Each MainLineTaskListNoticeRes goes whole and unchanged to the shared TaskNewMgr, which
 * refreshes main line tasks; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_044 MainLineTaskListNoticeRes: main line tasks changed: TaskNewMgr refreshes them.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_044_MainLineTaskListNoticeRes : WCGSubDealer<GC2GS_100_044_MainLineTaskListNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_044_MainLineTaskListNoticeRes _msg)
        {
            // Guide tasks (100_040) instead go through RefreshGuideTask with the task list taken
            // out of the message.
            Singleton<TaskNewMgr>.instance.Recv_100_044_MainLineTaskListNoticeRes(_msg);
        }
    }
}
