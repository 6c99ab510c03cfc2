/*
 * Carries the reply about another player's base: a result code followed by the player's profile.
 * There are no setters, so readPackage fills the object and writePackage mirrors its order.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GS -> GC 001_006 GetOtherBaseInfoRes.
    /// </summary>
    public class GC2GS_001_006_GetOtherBaseInfoRes : _IALProtocolStructure
    {
        /// <summary>
        /// result is read first. The profile fields are still read after it in every case, since
        /// readPackage has no branch on it.
        /// </summary>
        private int _m_result;
        private long _m_uid;
        private string _m_name;
        private int _m_level;
        private int _m_vipLevel;
        private int _m_icon;
        /// <summary>
        /// power is a long here, while GC2GS_PlayerSimpleInfo carries its fightPower as an int.
        /// </summary>
        private long _m_power;
        private long _m_guildId;
        private string _m_guildName;
        private string _m_guildCode;
        private int _m_militaryRank;
        private int _m_title;

        /// <summary>
        /// These return the same 1 and 6 as the request class GC2GS_001_006_GetOtherBaseInfo, so
        /// the order bytes alone do not tell request from reply.
        /// </summary>
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 6; }

        public int getResult() { return _m_result; }
        public long getUid() { return _m_uid; }
        public string getName() { return _m_name; }
        public int getLevel() { return _m_level; }
        public int getVipLevel() { return _m_vipLevel; }
        public int getIcon() { return _m_icon; }
        public long getPower() { return _m_power; }
        public long getGuildId() { return _m_guildId; }
        public string getGuildName() { return _m_guildName; }
        public string getGuildCode() { return _m_guildCode; }
        public int getMilitaryRank() { return _m_militaryRank; }
        public int getTitle() { return _m_title; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_result);
            _buf.putLong(_m_uid);
            _buf.putString(_m_name);
            _buf.putInt(_m_level);
            _buf.putInt(_m_vipLevel);
            _buf.putInt(_m_icon);
            _buf.putLong(_m_power);
            _buf.putLong(_m_guildId);
            // guildName is written before guildCode, the reverse of GC2GS_PlayerSimpleInfo. Both
            // are strings, so swapping them in one method alone would exchange their values
            // without misaligning later fields.
            _buf.putString(_m_guildName);
            _buf.putString(_m_guildCode);
            _buf.putInt(_m_militaryRank);
            _buf.putInt(_m_title);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_result = _buf.getInt();
            _m_uid = _buf.getLong();
            _m_name = _buf.getString();
            _m_level = _buf.getInt();
            _m_vipLevel = _buf.getInt();
            _m_icon = _buf.getInt();
            _m_power = _buf.getLong();
            _m_guildId = _buf.getLong();
            _m_guildName = _buf.getString();
            _m_guildCode = _buf.getString();
            _m_militaryRank = _buf.getInt();
            _m_title = _buf.getInt();
        }
    }
}
