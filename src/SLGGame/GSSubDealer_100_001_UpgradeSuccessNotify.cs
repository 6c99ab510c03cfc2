/*
 * Each UpgradeSuccessNotify goes whole and unchanged to the shared CityBuildModel, which applies
 * the upgrade; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_001 UpgradeSuccessNotify: CityBuildModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_001_UpgradeSuccessNotify : WCGSubDealer<GC2GS_100_001_UpgradeSuccessNotify>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_001_UpgradeSuccessNotify _msg)
        {
            // CityBuildModel also takes the 100_003, 100_004, 100_007, 100_025, 100_026, 100_033
            // and 100_043 notices.
            Singleton<CityBuildModel>.instance.Recv_100_001_UpgradeSuccessNotify(_msg);
        }
    }
}
