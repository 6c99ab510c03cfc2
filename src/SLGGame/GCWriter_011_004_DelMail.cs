/*
 * Packs message 11/4, which carries a single mail id. The factory sets it, and the two packing
 * methods write and read it as one long.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 011_004 DelMail; make_011_004_DelMail builds it.
    /// </summary>
    public class GCWriter_011_004_DelMail : _IALProtocolStructure
    {
        private long _m_mailId;

        public byte getMainOrder() { return 11; }
        public byte getSubOrder() { return 4; }

        public long getMailId() { return _m_mailId; }

        public static GCWriter_011_004_DelMail make_011_004_DelMail(long _mailId)
        {
            GCWriter_011_004_DelMail mes = new GCWriter_011_004_DelMail();
            mes._m_mailId = _mailId;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The whole body is this one long. readPackage reads one long in return, so the two
            // methods must stay in step.
            _buf.putLong(_m_mailId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_mailId = _buf.getLong();
        }
    }
}
