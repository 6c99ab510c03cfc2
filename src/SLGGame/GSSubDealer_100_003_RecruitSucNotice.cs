/*
 * Each RecruitSucNotice goes whole and unchanged to the shared CityBuildModel, which applies the
 * recruit; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_003 RecruitSucNotice: CityBuildModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_003_RecruitSucNotice : WCGSubDealer<GC2GS_100_003_RecruitSucNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_003_RecruitSucNotice _msg)
        {
            // CityBuildModel also takes the 100_001 upgrade and 100_004 cure notices.
            Singleton<CityBuildModel>.instance.Recv_100_003_RecruitSucNotice(_msg);
        }
    }
}
