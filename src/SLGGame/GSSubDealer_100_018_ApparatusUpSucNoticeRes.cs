/*
 * Each ApparatusUpSucNoticeRes goes whole and unchanged to the shared ApparatusModel, which
 * applies the upgrade; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_018 ApparatusUpSucNoticeRes: ApparatusModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_018_ApparatusUpSucNoticeRes : WCGSubDealer<GC2GS_100_018_ApparatusUpSucNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_018_ApparatusUpSucNoticeRes _msg)
        {
            // The only ApparatusModel handler called by these dealers; the dealer argument is
            // unused.
            Singleton<ApparatusModel>.instance.Recv_100_018_ApparatusUpSucNoticeRes(_msg);
        }
    }
}
