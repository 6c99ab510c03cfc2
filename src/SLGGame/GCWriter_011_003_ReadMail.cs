/*
 * Packs message 11/3, which carries a single mail id. The factory sets it, and the two packing
 * methods write and read it as one long.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 011_003 ReadMail; make_011_003_ReadMail builds it.
    /// </summary>
    public class GCWriter_011_003_ReadMail : _IALProtocolStructure
    {
        private long _m_mailId;

        public byte getMainOrder() { return 11; }
        public byte getSubOrder() { return 3; }

        public long getMailId() { return _m_mailId; }

        public static GCWriter_011_003_ReadMail make_011_003_ReadMail(long _mailId)
        {
            GCWriter_011_003_ReadMail mes = new GCWriter_011_003_ReadMail();
            mes._m_mailId = _mailId;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The body is only this long. The reader takes back exactly one long, so both sides
            // must change together.
            _buf.putLong(_m_mailId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_mailId = _buf.getLong();
        }
    }
}
