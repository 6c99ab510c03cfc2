/*
 * Encodes an int value followed by a long restore time under the order pair 100/14. Both values
 * are written and read in this fixed sequence.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_014 EnergyNotice.
    /// </summary>
    public class GC2GS_100_014_EnergyNotice : _IALProtocolStructure
    {
        private int _m_value;
        /// <summary>
        /// Stored as a long and written with putLong, so the reader must call getLong at the
        /// matching position.
        /// </summary>
        private long _m_restoreTime;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 14; }

        public int getValue() { return _m_value; }
        public long getRestoreTime() { return _m_restoreTime; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_value);
            _buf.putLong(_m_restoreTime);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Int first, then long, matching writePackage exactly. Any other order shifts every
            // value after the first.
            _m_value = _buf.getInt();
            _m_restoreTime = _buf.getLong();
        }
    }
}
