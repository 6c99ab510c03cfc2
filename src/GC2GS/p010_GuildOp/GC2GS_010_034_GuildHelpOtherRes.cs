/*
 * Response for main order 10, sub order 34: a result code and a long help id. readPackage is the
 * only place that sets them.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_034 GuildHelpOtherRes.
    /// </summary>
    public class GC2GS_010_034_GuildHelpOtherRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private long _m_helpId;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 34; }

        public int getResultCode() { return _m_resultCode; }
        public long getHelpId() { return _m_helpId; }

        /// <summary>
        /// The int comes before the long, mirroring readPackage.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putLong(_m_helpId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_helpId = _buf.getLong();
        }
    }
}
