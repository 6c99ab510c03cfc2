/*
 * Answers a name check with two ints, the name type and the check result, under main order 7 and
 * sub order 2. Both values are assigned only by readPackage, type first.
 */
using ALBasicProtocolPack;

namespace GC2GS.p007_OtherOp
{
    /// <summary>
    /// GS -> GC 007_002 CheckNameRes.
    /// </summary>
    public class GC2GS_007_002_CheckNameRes : _IALProtocolStructure
    {
        private int _m_nameType;
        private int _m_checkRes;

        public byte getMainOrder() { return 7; }
        public byte getSubOrder() { return 2; }

        public int getNameType() { return _m_nameType; }
        public int getCheckRes() { return _m_checkRes; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_nameType);
            _buf.putInt(_m_checkRes);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_nameType = _buf.getInt();
            _m_checkRes = _buf.getInt();
        }
    }
}
