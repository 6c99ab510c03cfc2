/*
 * Serialises a guild's basic data: id, name, code, level, prosperity, apply mode, flag info,
 * language, member count and the two announcements. writePackage and readPackage walk these eleven
 * fields in one order. GC2GS_GuildJoinInfo embeds this whole record, so a layout change reaches
 * that message too.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A guild's basic data.
    /// </summary>
    public class GC2GS_GuildInfo
    {
        private long _m_guildId;
        private string _m_guildName;
        private string _m_guildCode;
        private int _m_guildLevel;
        private int _m_guildProsperity;
        /// <summary>
        /// Kept as a raw int; this class gives no meaning to its values.
        /// </summary>
        private int _m_applyMode;
        /// <summary>
        /// Flag info travels as a single string, which this class does not parse.
        /// </summary>
        private string _m_flagInfo;
        private int _m_language;
        private int _m_memberCount;
        private string _m_externalAnnounce;
        private string _m_internalAnnounce;

        public long getGuildId() { return _m_guildId; }
        public string getGuildName() { return _m_guildName; }
        public string getGuildCode() { return _m_guildCode; }
        public int getGuildLevel() { return _m_guildLevel; }
        public int getGuildProsperity() { return _m_guildProsperity; }
        public int getApplyMode() { return _m_applyMode; }
        public string getFlagInfo() { return _m_flagInfo; }
        public int getLanguage() { return _m_language; }
        public int getMemberCount() { return _m_memberCount; }
        public string getExternalAnnounce() { return _m_externalAnnounce; }
        public string getInternalAnnounce() { return _m_internalAnnounce; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_guildId);
            _buf.putString(_m_guildName);
            _buf.putString(_m_guildCode);
            _buf.putInt(_m_guildLevel);
            _buf.putInt(_m_guildProsperity);
            _buf.putInt(_m_applyMode);
            _buf.putString(_m_flagInfo);
            _buf.putInt(_m_language);
            _buf.putInt(_m_memberCount);
            _buf.putString(_m_externalAnnounce);
            _buf.putString(_m_internalAnnounce);
        }

        /// <summary>
        /// Must mirror writePackage. Name and code are adjacent strings, as are the two
        /// announcements at the end, so swapping either pair would go unnoticed.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_guildId = _buf.getLong();
            _m_guildName = _buf.getString();
            _m_guildCode = _buf.getString();
            _m_guildLevel = _buf.getInt();
            _m_guildProsperity = _buf.getInt();
            _m_applyMode = _buf.getInt();
            _m_flagInfo = _buf.getString();
            _m_language = _buf.getInt();
            _m_memberCount = _buf.getInt();
            _m_externalAnnounce = _buf.getString();
            _m_internalAnnounce = _buf.getString();
        }
    }
}
