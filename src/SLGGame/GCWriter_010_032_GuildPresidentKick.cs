/*
 * Carries one long player uid under main order 10, sub order 32. make_010_032_GuildPresidentKick
 * sets it, writePackage puts it with putLong, and readPackage gets it back with getLong.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_032 GuildPresidentKick; make_010_032_GuildPresidentKick builds it.
    /// </summary>
    public class GCWriter_010_032_GuildPresidentKick : _IALProtocolStructure
    {
        private long _m_uid;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 32; }

        public long getUid() { return _m_uid; }

        /// <summary>
        /// Same layout as GuildPresidentInvite; only the sub order tells the two apart.
        /// </summary>
        public static GCWriter_010_032_GuildPresidentKick make_010_032_GuildPresidentKick(long _uid)
        {
            GCWriter_010_032_GuildPresidentKick mes = new GCWriter_010_032_GuildPresidentKick();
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
