/*
 * Login server message 1/5 carrying the place the queue's head has reached as a single int. A
 * getter and setter give access, and the two package methods move just that field.
 */
using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp
{
    /// <summary>
    /// LS 001_005: the place the queue's head has reached.
    /// </summary>
    public class WCGLS2GC_001_005_RetQueueHeadIdx : _IALProtocolStructure
    {
        private int _m_headIdx;

        public WCGLS2GC_001_005_RetQueueHeadIdx()
        {
        }

        public byte getMainOrder()
        {
            return 1;
        }

        public byte getSubOrder()
        {
            return 5;
        }

        public int getHeadIdx()
        {
            return _m_headIdx;
        }

        public void setHeadIdx(int _headIdx)
        {
            _m_headIdx = _headIdx;
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_headIdx = _buf.getInt();
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_headIdx);
        }
    }
}
