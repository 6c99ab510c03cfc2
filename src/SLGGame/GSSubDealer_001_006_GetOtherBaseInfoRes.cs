/*
 * Turns the server's answer about another player into a PlayerBaseInfo. Any non-zero result sends
 * GET_OTHERPLAYER_INFO with null and stops there. Otherwise the message's fields are copied into
 * the info, the title is handed to PlayerTitleMgr under the player's uid, and the info is sent.
 */
using GC2GS.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// 001_006 another player's base data: listeners of GET_OTHERPLAYER_INFO get it (null when the lookup failed); PlayerTitleMgr keeps the title.
    /// </summary>
    public class GSSubDealer_001_006_GetOtherBaseInfoRes : WCGSubDealer<GC2GS_001_006_GetOtherBaseInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS_001_006_GetOtherBaseInfoRes _msg)
        {
            // Zero is the only success value. On failure nothing is stored, not even the title.
            if (_msg.getResult() != 0)
            {
                SlgMsgSend.SendMsg(SlgMsgType.GET_OTHERPLAYER_INFO, null);
                return;
            }
            PlayerBaseInfo info = new PlayerBaseInfo();
            info.uid = _msg.getUid();
            info.name = _msg.getName();
            info.level = _msg.getLevel();
            info.vipLevel = _msg.getVipLevel();
            info.icon = _msg.getIcon();
            info.power = _msg.getPower();
            info.guildId = _msg.getGuildId();
            info.guildName = _msg.getGuildName();
            info.guildCode = _msg.getGuildCode();
            info.militaryRank = _msg.getMilitaryRank();
            // The title is kept apart from PlayerBaseInfo, keyed by uid, and is stored before the
            // info message goes out.
            Singleton<PlayerTitleMgr>.instance.SetPlayerTitle(info.uid, _msg.getTitle());
            SlgMsgSend.SendMsg(SlgMsgType.GET_OTHERPLAYER_INFO, info);
        }
    }
}
