/*
 * Each UserResNotice goes whole and unchanged to the shared CurrencyMgr, which updates the
 * resources; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_005 UserResNotice: CurrencyMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_005_UserResNotice : WCGSubDealer<GC2GS_100_005_UserResNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_005_UserResNotice _msg)
        {
            // CurrencyMgr also takes the energy, war token and hunt token notices.
            Singleton<CurrencyMgr>.instance.Recv_100_005_UserResNotice(_msg);
        }
    }
}
