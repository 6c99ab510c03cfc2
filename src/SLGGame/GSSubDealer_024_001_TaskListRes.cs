/*
 * Hands each 024_001 task-list reply from the server straight to
 * TaskNewMgr.Recv_024_001_TaskListRes; this dealer itself reads nothing from the message.
 */
using GC2GS.p024_TaskOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 024_001 the task list: TaskNewMgr rebuilds its tasks.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_024_001_TaskListRes : WCGSubDealer<GC2GS_024_001_TaskListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_024_001_TaskListRes _msg)
        {
            Singleton<TaskNewMgr>.instance.Recv_024_001_TaskListRes(_msg);
        }
    }
}
