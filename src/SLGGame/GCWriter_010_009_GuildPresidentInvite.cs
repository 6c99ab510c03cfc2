/*
 * Carries one long player uid under main order 10, sub order 9. make_010_009_GuildPresidentInvite
 * sets it, writePackage puts it with putLong, and readPackage gets it back with getLong.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_009 GuildPresidentInvite; make_010_009_GuildPresidentInvite builds it.
    /// </summary>
    public class GCWriter_010_009_GuildPresidentInvite : _IALProtocolStructure
    {
        /// <summary>
        /// Kept as a long on both sides. It has the same layout as GuildPresidentKick, and only the
        /// sub order separates the two.
        /// </summary>
        private long _m_uid;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 9; }

        public long getUid() { return _m_uid; }

        public static GCWriter_010_009_GuildPresidentInvite make_010_009_GuildPresidentInvite(long _uid)
        {
            GCWriter_010_009_GuildPresidentInvite mes = new GCWriter_010_009_GuildPresidentInvite();
            mes._m_uid = _uid;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
        }
    }
}
