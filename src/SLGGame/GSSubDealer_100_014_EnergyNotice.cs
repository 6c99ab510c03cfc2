/*
 * Each EnergyNotice goes whole and unchanged to the shared CurrencyMgr, which updates the energy;
 * this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_014 EnergyNotice: CurrencyMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_014_EnergyNotice : WCGSubDealer<GC2GS_100_014_EnergyNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_014_EnergyNotice _msg)
        {
            // Energy has its own CurrencyMgr handler, apart from the 100_005 resources.
            Singleton<CurrencyMgr>.instance.Recv_100_014_EnergyNotice(_msg);
        }
    }
}
