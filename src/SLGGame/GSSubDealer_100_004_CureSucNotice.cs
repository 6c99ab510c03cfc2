/*
 * Each CureSucNotice goes whole and unchanged to the shared CityBuildModel, which applies the
 * cure; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_004 CureSucNotice: CityBuildModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_004_CureSucNotice : WCGSubDealer<GC2GS_100_004_CureSucNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_004_CureSucNotice _msg)
        {
            // The dealer argument is not used; only the message is passed on.
            Singleton<CityBuildModel>.instance.Recv_100_004_CureSucNotice(_msg);
        }
    }
}
