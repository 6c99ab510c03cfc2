/*
 * Each PlayerGuildIdChangeRes goes whole and unchanged to the shared CharacterMgr, which stores
 * the new guild id; this method reads no field.
 */
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 100_016 PlayerGuildIdChangeRes: CharacterMgr applies it.
    /// </summary>
    [Hotfix]
    public class GSSubDealer_100_016_PlayerGuildIdChangeRes : WCGSubDealer<GC2GS_100_016_PlayerGuildIdChangeRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_100_016_PlayerGuildIdChangeRes _msg)
        {
            // Any check on the new id, such as for zero or empty values, is left to CharacterMgr.
            Singleton<CharacterMgr>.instance.Recv_100_016_PlayerGuildIdChangeRes(_msg);
        }
    }
}
