/*
 * Each UpdateTaskNoticeRes goes whole and unchanged to the shared TaskNewMgr, which refreshes the
 * task; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_030 UpdateTaskNoticeRes: a task changed: TaskNewMgr refreshes it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_030_UpdateTaskNoticeRes : WCGSubDealer<GC2GS_100_030_UpdateTaskNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_030_UpdateTaskNoticeRes _msg)
        {
            // TaskNewMgr also takes the activity box, chapter, guide and main line task notices.
            Singleton<TaskNewMgr>.instance.Recv_100_030_UpdateTaskNoticeRes(_msg);
        }
    }
}
