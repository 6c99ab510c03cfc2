using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_039 ChapterTaskInfoNoticeRes: the guide task chapter changed: TaskNewMgr updates it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_039_ChapterTaskInfoNoticeRes : WCGSubDealer<GC2GS_100_039_ChapterTaskInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_039_ChapterTaskInfoNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.RecUpdateChapter(_msg);
        }
    }
}
