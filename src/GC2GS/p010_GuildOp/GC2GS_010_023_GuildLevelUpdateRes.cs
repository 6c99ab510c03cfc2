/*
 * Response for main order 10, sub order 23: two ints, a result code and then the guild level. Both
 * are only set by readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_023 GuildLevelUpdateRes.
    /// </summary>
    public class GC2GS_010_023_GuildLevelUpdateRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private int _m_guildLevel;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 23; }

        public int getResultCode() { return _m_resultCode; }
        public int getGuildLevel() { return _m_guildLevel; }

        /// <summary>
        /// Two ints are written in the same order readPackage takes them back.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putInt(_m_guildLevel);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_guildLevel = _buf.getInt();
        }
    }
}
