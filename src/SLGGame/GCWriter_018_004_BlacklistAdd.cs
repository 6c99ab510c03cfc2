/*
 * Packs message 18/4, which carries one uid. The factory sets it, and writePackage and readPackage
 * move it as one long.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 018_004 BlacklistAdd; make_018_004_BlacklistAdd builds it.
    /// </summary>
    public class GCWriter_018_004_BlacklistAdd : _IALProtocolStructure
    {
        private long _m_uid;

        public byte getMainOrder() { return 18; }
        public byte getSubOrder() { return 4; }

        public long getUid() { return _m_uid; }

        public static GCWriter_018_004_BlacklistAdd make_018_004_BlacklistAdd(long _uid)
        {
            GCWriter_018_004_BlacklistAdd mes = new GCWriter_018_004_BlacklistAdd();
            mes._m_uid = _uid;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The body is just the uid as a long. readPackage reads exactly one long back, so both
            // methods change together.
            _buf.putLong(_m_uid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
        }
    }
}
