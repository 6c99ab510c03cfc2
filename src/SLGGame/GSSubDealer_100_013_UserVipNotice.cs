/*
 * Each UserVipNotice goes whole and unchanged to the shared CharacterMgr, which applies the VIP
 * data; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_013 UserVipNotice: CharacterMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_013_UserVipNotice : WCGSubDealer<GC2GS_100_013_UserVipNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_013_UserVipNotice _msg)
        {
            // The dealer argument is not used; only the message is passed on.
            Singleton<CharacterMgr>.instance.Recv_100_013_UserVipNotice(_msg);
        }
    }
}
