using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GS -> GC 001_018 ReqAccountInfoRes.
    /// </summary>
    public class GC2GS_001_018_ReqAccountInfoRes : _IALProtocolStructure
    {
        private bool _m_firstBind;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 18; }

        public bool getFirstBind() { return _m_firstBind; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putBool(_m_firstBind);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_firstBind = _buf.getBool();
        }
    }
}
