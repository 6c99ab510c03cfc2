/*
 * Packs message 13/10, which carries one uid. The factory sets it, and the two packing methods
 * write and read it as a single long.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 013_010 UserProsperity; make_013_010_UserProsperity builds it.
    /// </summary>
    public class GCWriter_013_010_UserProsperity : _IALProtocolStructure
    {
        private long _m_uid;

        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 10; }

        public long getUid() { return _m_uid; }

        public static GCWriter_013_010_UserProsperity make_013_010_UserProsperity(long _uid)
        {
            GCWriter_013_010_UserProsperity mes = new GCWriter_013_010_UserProsperity();
            mes._m_uid = _uid;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The uid is the only field sent. readPackage reads one long back into it, so any
            // change here must be mirrored there.
            _buf.putLong(_m_uid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
        }
    }
}
