/*
 * Server notice pairing a counter type with its current value, both ints, under orders 1/15. There
 * are no setters, so a receiver calls readPackage and then the two getters.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GS -> GC 001_015 CounterChangeResNotice.
    /// </summary>
    public class GC2GS_001_015_CounterChangeResNotice : _IALProtocolStructure
    {
        private int _m_counterType;
        private int _m_curValue;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 15; }

        public int getCounterType() { return _m_counterType; }
        public int getCurValue() { return _m_curValue; }

        /// <summary>
        /// Type comes before value, and readPackage reads them in that order. Because both are
        /// ints, swapping either side would not fail but would silently exchange the two numbers.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_counterType);
            _buf.putInt(_m_curValue);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_counterType = _buf.getInt();
            _m_curValue = _buf.getInt();
        }
    }
}
