/*
 * Each UnlockTowerNoticeRes goes whole and unchanged to the shared CityBuildModel, which applies
 * the unlock; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_043 UnlockTowerNoticeRes: CityBuildModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_043_UnlockTowerNoticeRes : WCGSubDealer<GC2GS_100_043_UnlockTowerNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_043_UnlockTowerNoticeRes _msg)
        {
            // The dealer argument is not used; only the message reaches CityBuildModel.
            Singleton<CityBuildModel>.instance.Recv_100_043_UnlockTowerNoticeRes(_msg);
        }
    }
}
