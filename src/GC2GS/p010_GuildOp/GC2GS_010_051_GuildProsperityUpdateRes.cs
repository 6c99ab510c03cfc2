/*
 * Response for main order 10, sub order 51: a result code and a prosperity value, both ints.
 * readPackage is their only setter.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_051 GuildProsperityUpdateRes.
    /// </summary>
    public class GC2GS_010_051_GuildProsperityUpdateRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private int _m_prosperity;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 51; }

        public int getResultCode() { return _m_resultCode; }
        public int getProsperity() { return _m_prosperity; }

        /// <summary>
        /// The code is written first and the prosperity second, as readPackage expects.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putInt(_m_prosperity);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_prosperity = _buf.getInt();
        }
    }
}
