/*
 * Each AstrologyUpSucNoticeRes goes whole and unchanged to the shared AstrologyModel, which
 * applies the upgrade; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_023 AstrologyUpSucNoticeRes: AstrologyModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_023_AstrologyUpSucNoticeRes : WCGSubDealer<GC2GS_100_023_AstrologyUpSucNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_023_AstrologyUpSucNoticeRes _msg)
        {
            // Any result or level check for this message happens inside AstrologyModel.
            Singleton<AstrologyModel>.instance.Recv_100_023_AstrologyUpSucNoticeRes(_msg);
        }
    }
}
