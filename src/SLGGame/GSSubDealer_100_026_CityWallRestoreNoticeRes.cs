/*
 * Each CityWallRestoreNoticeRes goes whole and unchanged to the shared CityBuildModel, which
 * applies the wall restore; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_026 CityWallRestoreNoticeRes: CityBuildModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_026_CityWallRestoreNoticeRes : WCGSubDealer<GC2GS_100_026_CityWallRestoreNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_026_CityWallRestoreNoticeRes _msg)
        {
            // The wall's garrison team is handled elsewhere, by WorldMapMgr in the 013_006 and
            // 013_007 replies.
            Singleton<CityBuildModel>.instance.Recv_100_026_CityWallRestoreNoticeRes(_msg);
        }
    }
}
