/*
 * Each CreateSuccessNotify goes whole and unchanged to the shared CityBuildModel, which applies
 * the new building; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_007 CreateSuccessNotify: CityBuildModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_007_CreateSuccessNotify : WCGSubDealer<GC2GS_100_007_CreateSuccessNotify>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_007_CreateSuccessNotify _msg)
        {
            // Creating a building and upgrading one (100_001) use separate CityBuildModel
            // handlers.
            Singleton<CityBuildModel>.instance.Recv_100_007_CreateSuccessNotify(_msg);
        }
    }
}
