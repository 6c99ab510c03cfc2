/*
 * Each UserExpNotice goes whole and unchanged to the shared CharacterMgr, which applies the
 * experience; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_012 UserExpNotice: CharacterMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_012_UserExpNotice : WCGSubDealer<GC2GS_100_012_UserExpNotice>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_012_UserExpNotice _msg)
        {
            // CharacterMgr also takes the VIP, guild, group, daily record, strength and rank
            // notices.
            Singleton<CharacterMgr>.instance.Recv_100_012_UserExpNotice(_msg);
        }
    }
}
