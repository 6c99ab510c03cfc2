/*
 * Login server reply 1/3 carrying only a bool result, written and read as one bool. A new instance
 * holds false until setRes or readPackage changes it.
 */
using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp
{
    /// <summary>
    /// LS 001_003: the answer to leaving the login queue.
    /// </summary>
    public class WCGLS2GC_001_003_CancelQueueRes : _IALProtocolStructure
    {
        private bool _m_res;

        public WCGLS2GC_001_003_CancelQueueRes()
        {
        }

        public byte getMainOrder()
        {
            return 1;
        }

        public byte getSubOrder()
        {
            return 3;
        }

        public bool getRes()
        {
            return _m_res;
        }

        public void setRes(bool _res)
        {
            _m_res = _res;
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_res = _buf.getBool();
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putBool(_m_res);
        }
    }
}
