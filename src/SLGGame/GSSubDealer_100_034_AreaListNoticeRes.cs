/*
 * Each AreaListNoticeRes goes whole and unchanged to the shared LevelMgr, which applies the area
 * list; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_034 AreaListNoticeRes: LevelMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_034_AreaListNoticeRes : WCGSubDealer<GC2GS_100_034_AreaListNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_034_AreaListNoticeRes _msg)
        {
            // LevelMgr also takes the 016_006 level commit reply.
            Singleton<LevelMgr>.instance.Recv_100_034_AreaListNoticeRes(_msg);
        }
    }
}
