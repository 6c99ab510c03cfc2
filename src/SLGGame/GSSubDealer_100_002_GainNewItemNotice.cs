/*
 * Each GainNewItemNotice goes whole and unchanged to the shared ItemMgr, which adds the items;
 * this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_002 GainNewItemNotice: ItemMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_002_GainNewItemNotice : WCGSubDealer<GC2GS_100_002_GainNewItemNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_002_GainNewItemNotice _msg)
        {
            // ItemMgr's delete handler for 100_006 is separate from this one.
            Singleton<ItemMgr>.instance.Recv_100_002_GainNewItemNotice(_msg);
        }
    }
}
