/*
 * Packs message 18/5, which carries one uid. The factory sets it, and the two packing methods
 * write and read it as one long.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 018_005 BlacklistDel; make_018_005_BlacklistDel builds it.
    /// </summary>
    public class GCWriter_018_005_BlacklistDel : _IALProtocolStructure
    {
        private long _m_uid;

        public byte getMainOrder() { return 18; }
        public byte getSubOrder() { return 5; }

        public long getUid() { return _m_uid; }

        public static GCWriter_018_005_BlacklistDel make_018_005_BlacklistDel(long _uid)
        {
            GCWriter_018_005_BlacklistDel mes = new GCWriter_018_005_BlacklistDel();
            mes._m_uid = _uid;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The uid is the only value in the body. The reader takes back one long, so the write
            // and read must stay matched.
            _buf.putLong(_m_uid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
        }
    }
}
