/*
 * Each ProsperityNoticeRes goes whole and unchanged to the shared ProsperityModel, which updates
 * the value; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_020 ProsperityNoticeRes: ProsperityModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_020_ProsperityNoticeRes : WCGSubDealer<GC2GS_100_020_ProsperityNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_020_ProsperityNoticeRes _msg)
        {
            // The 013_010 reply sends its prosperity values as an SlgMsg instead of through this
            // model.
            Singleton<ProsperityModel>.instance.Recv_100_020_ProsperityNoticeRes(_msg);
        }
    }
}
