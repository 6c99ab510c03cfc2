/*
 * Each CrystalRestoreNoticeRes goes whole and unchanged to the shared CityBuildModel, which
 * applies the restore; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_025 CrystalRestoreNoticeRes: CityBuildModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_025_CrystalRestoreNoticeRes : WCGSubDealer<GC2GS_100_025_CrystalRestoreNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_025_CrystalRestoreNoticeRes _msg)
        {
            // The city wall restore (100_026) uses a separate CityBuildModel handler.
            Singleton<CityBuildModel>.instance.Recv_100_025_CrystalRestoreNoticeRes(_msg);
        }
    }
}
