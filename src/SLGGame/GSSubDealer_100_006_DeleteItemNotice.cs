/*
 * Each DeleteItemNotice goes whole and unchanged to the shared ItemMgr, which removes the items;
 * this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_006 DeleteItemNotice: ItemMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_006_DeleteItemNotice : WCGSubDealer<GC2GS_100_006_DeleteItemNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_006_DeleteItemNotice _msg)
        {
            // This is the counterpart of 100_002, which uses a separate ItemMgr handler.
            Singleton<ItemMgr>.instance.Recv_100_006_DeleteItemNotice(_msg);
        }
    }
}
