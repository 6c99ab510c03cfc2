using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_040 TutorialTaskNoticeRes: the guide task list: TaskNewMgr replaces its guide tasks, then listeners are told.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_040_TutorialTaskNoticeRes : WCGSubDealer<GC2GS_100_040_TutorialTaskNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_040_TutorialTaskNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.RefreshGuideTask(_msg.getTaskInfos());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUIDE_TASK);
        }
    }
}
