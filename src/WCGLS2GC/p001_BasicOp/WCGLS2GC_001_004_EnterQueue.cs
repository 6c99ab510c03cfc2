/*
 * Login server message 1/4 that gives the place assigned in the queue as a single int. The getter
 * and setter wrap it, and the package methods move only that field.
 */
using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp
{
    /// <summary>
    /// LS 001_004: the login waits in the queue at this place.
    /// </summary>
    public class WCGLS2GC_001_004_EnterQueue : _IALProtocolStructure
    {
        private int _m_queueIdx;

        public WCGLS2GC_001_004_EnterQueue()
        {
        }

        public byte getMainOrder()
        {
            return 1;
        }

        public byte getSubOrder()
        {
            return 4;
        }

        public int getQueueIdx()
        {
            return _m_queueIdx;
        }

        public void setQueueIdx(int _queueIdx)
        {
            _m_queueIdx = _queueIdx;
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // A new instance holds 0 until this reads the int.
            _m_queueIdx = _buf.getInt();
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_queueIdx);
        }
    }
}
