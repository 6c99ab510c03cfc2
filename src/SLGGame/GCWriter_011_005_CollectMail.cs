/*
 * Packs message 11/5, which carries a single mail id. The factory sets it, and writePackage and
 * readPackage move it as one long.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 011_005 CollectMail; make_011_005_CollectMail builds it.
    /// </summary>
    public class GCWriter_011_005_CollectMail : _IALProtocolStructure
    {
        private long _m_mailId;

        public byte getMainOrder() { return 11; }
        public byte getSubOrder() { return 5; }

        public long getMailId() { return _m_mailId; }

        public static GCWriter_011_005_CollectMail make_011_005_CollectMail(long _mailId)
        {
            GCWriter_011_005_CollectMail mes = new GCWriter_011_005_CollectMail();
            mes._m_mailId = _mailId;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // This long is the entire body. The matching read in readPackage takes exactly one
            // long back, so both must change together.
            _buf.putLong(_m_mailId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_mailId = _buf.getLong();
        }
    }
}
