using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_046 TaskActivityValueNoticeRes: the daily activity value changed: TaskNewMgr keeps it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_046_TaskActivityValueNoticeRes : WCGSubDealer<GC2GS_100_046_TaskActivityValueNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_046_TaskActivityValueNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.Recv_100_046_TaskActivityValueNoticeRes(_msg);
        }
    }
}
