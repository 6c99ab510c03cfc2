/*
 * Response for main order 10, sub order 29: a result code and a long uid. Both fields are assigned
 * only in readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_029 GuildPresidentApplyDelRes.
    /// </summary>
    public class GC2GS_010_029_GuildPresidentApplyDelRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private long _m_uid;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 29; }

        public int getResultCode() { return _m_resultCode; }
        public long getUid() { return _m_uid; }

        /// <summary>
        /// The int comes before the long, in the same order as readPackage.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putLong(_m_uid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_uid = _buf.getLong();
        }
    }
}
