/*
 * Holds a flat copy of a server player summary sent with chat: identity, server, guild, level,
 * power, VIP level, position, a block time and a rank.
 */
using GC2GS;
using System;

namespace SLGGame
{
    public class ChatPlayerBaseInfo
    {
        // 玩家Id
        public long id;
        // 服务器Id
        public int serverId;
        // 玩家名称
        public string name;
        // 玩家头像
        public int icon;
        // 公会Id
        public long guildId;
        // 公会简称
        public string guildCode;
        // 公会全称
        public string guildName;
        // 玩家等级
        public int level;
        // 玩家战力
        public int power;
        // vip等级
        public int vipLv;
        // 坐标X
        public int posX;
        // 坐标Y
        public int posY;
        // 禁言时间
        public DateTime blockTime;
        // 军爵
        public int militaryRank;

        /// <summary>
        /// Copies each field from the packet one to one. The only conversion is the block time,
        /// which TimeUtil.GetDataTime turns into a DateTime, as ChatInfo does for send times.
        /// </summary>
        public ChatPlayerBaseInfo(GC2GS_PlayerSimpleInfo _playInfo)
        {
            id = _playInfo.getPlayerUid();
            name = _playInfo.getPlayerName();
            icon = _playInfo.getIcon();
            serverId = _playInfo.getServer();
            level = _playInfo.getLevel();
            power = _playInfo.getFightPower();
            vipLv = _playInfo.getVipLevel();
            posX = _playInfo.getPosX();
            posY = _playInfo.getPosY();
            guildId = _playInfo.getGuildId();
            guildCode = _playInfo.getGuildCode();
            guildName = _playInfo.getGuildName();
            blockTime = TimeUtil.GetDataTime(_playInfo.getTime());
            militaryRank = _playInfo.getMilitaryRank();
        }
    }
}
