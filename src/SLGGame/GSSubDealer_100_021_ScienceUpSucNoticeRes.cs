/*
 * Each ScienceUpSucNoticeRes goes whole and unchanged to the shared ScienceModel, which applies
 * the upgrade; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_021 ScienceUpSucNoticeRes: ScienceModel applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_021_ScienceUpSucNoticeRes : WCGSubDealer<GC2GS_100_021_ScienceUpSucNoticeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_021_ScienceUpSucNoticeRes _msg)
        {
            // The dealer argument is not used; only the message reaches ScienceModel.
            Singleton<ScienceModel>.instance.Recv_100_021_ScienceUpSucNoticeRes(_msg);
        }
    }
}
