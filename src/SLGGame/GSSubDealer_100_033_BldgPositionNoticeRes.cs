/*
 * Each BldgPositionNoticeRes goes whole and unchanged to the shared CityBuildModel, which applies
 * building positions; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_033 BldgPositionNoticeRes: CityBuildModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_033_BldgPositionNoticeRes : WCGSubDealer<GC2GS_100_033_BldgPositionNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_033_BldgPositionNoticeRes _msg)
        {
            // This handler is separate from CityBuildModel's create and upgrade handlers.
            Singleton<CityBuildModel>.instance.Recv_100_033_BldgPositionNoticeRes(_msg);
        }
    }
}
