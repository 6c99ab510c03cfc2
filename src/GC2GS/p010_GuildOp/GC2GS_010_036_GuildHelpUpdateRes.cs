/*
 * Response for main order 10, sub order 36: a result code and one nested help record, serialized
 * right after the code in the same buffer.
 */
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_036 GuildHelpUpdateRes.
    /// </summary>
    public class GC2GS_010_036_GuildHelpUpdateRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private GC2GS_GuildHelpInfo _m_helpInfo;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 36; }

        public int getResultCode() { return _m_resultCode; }
        public GC2GS_GuildHelpInfo getHelpInfo() { return _m_helpInfo; }

        /// <summary>
        /// A missing help record is written as a new default one, so readPackage, which always
        /// reads a record here, stays in step.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            (_m_helpInfo ?? new GC2GS_GuildHelpInfo()).writePackage(_buf);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_helpInfo = new GC2GS_GuildHelpInfo();
            _m_helpInfo.readPackage(_buf);
        }
    }
}
