/*
 * Carries a record type and a value, two ints, under the order pair 100/24. Both are written and
 * read in that sequence.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_024 DailyRecordNoticeRes.
    /// </summary>
    public class GC2GS_100_024_DailyRecordNoticeRes : _IALProtocolStructure
    {
        private int _m_recordType;
        private int _m_value;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 24; }

        public int getRecordType() { return _m_recordType; }
        public int getValue() { return _m_value; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_recordType);
            _buf.putInt(_m_value);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The type is read before the value, mirroring writePackage. A swapped order would
            // exchange the two silently.
            _m_recordType = _buf.getInt();
            _m_value = _buf.getInt();
        }
    }
}
