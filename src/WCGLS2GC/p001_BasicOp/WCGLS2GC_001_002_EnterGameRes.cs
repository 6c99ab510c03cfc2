/*
 * Login server reply 1/2 holding a result flag, the gate's address and port, and a check code,
 * with a getter and setter for each. readPackage and writePackage must keep the same order (bool,
 * string, int, string), because the buffer carries no field names. Reordering either side would
 * misread every later field.
 */
using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp
{
    /// <summary>
    /// LS 001_002: the game server's gate to log in to, and the check code it expects.
    /// </summary>
    public class WCGLS2GC_001_002_EnterGameRes : _IALProtocolStructure
    {
        private bool _m_res;
        private string _m_gateServerIp;
        /// <summary>
        /// Travels as a full 32-bit int, and no check against the 0 to 65535 port range is made
        /// here.
        /// </summary>
        private int _m_gateServerPort;
        private string _m_checkCode;

        public WCGLS2GC_001_002_EnterGameRes()
        {
        }

        public byte getMainOrder()
        {
            return 1;
        }

        public byte getSubOrder()
        {
            return 2;
        }

        public bool getRes()
        {
            return _m_res;
        }

        public void setRes(bool _res)
        {
            _m_res = _res;
        }

        public string getGateServerIp()
        {
            return _m_gateServerIp;
        }

        public void setGateServerIp(string _gateServerIp)
        {
            _m_gateServerIp = _gateServerIp;
        }

        public int getGateServerPort()
        {
            return _m_gateServerPort;
        }

        public void setGateServerPort(int _gateServerPort)
        {
            _m_gateServerPort = _gateServerPort;
        }

        public string getCheckCode()
        {
            return _m_checkCode;
        }

        public void setCheckCode(string _checkCode)
        {
            _m_checkCode = _checkCode;
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The read order mirrors writePackage field for field.
            _m_res = _buf.getBool();
            _m_gateServerIp = _buf.getString();
            _m_gateServerPort = _buf.getInt();
            _m_checkCode = _buf.getString();
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putBool(_m_res);
            _buf.putString(_m_gateServerIp);
            _buf.putInt(_m_gateServerPort);
            _buf.putString(_m_checkCode);
        }
    }
}
