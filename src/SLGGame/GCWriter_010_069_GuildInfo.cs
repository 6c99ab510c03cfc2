/*
 * Packs message 10/69, which carries one uid. The factory sets the uid, writePackage puts it as a
 * single long, and readPackage takes that long back into the same field.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_069 GuildInfo; make_010_069_GuildInfo builds it.
    /// </summary>
    public class GCWriter_010_069_GuildInfo : _IALProtocolStructure
    {
        private long _m_uid;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 69; }

        public long getUid() { return _m_uid; }

        public static GCWriter_010_069_GuildInfo make_010_069_GuildInfo(long _uid)
        {
            GCWriter_010_069_GuildInfo mes = new GCWriter_010_069_GuildInfo();
            mes._m_uid = _uid;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The body is exactly one long. readPackage must read one long back, so any field
            // added here has to be added there in the same place.
            _buf.putLong(_m_uid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
        }
    }
}
