/*
 * Response for main order 10, sub order 21, with a result code and the internal announcement text.
 * The fields have no setters and change only in readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_021 GuildInternalAnnouceUpdateRes.
    /// </summary>
    public class GC2GS_010_021_GuildInternalAnnouceUpdateRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private string _m_announce;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 21; }

        public int getResultCode() { return _m_resultCode; }
        public string getAnnounce() { return _m_announce; }

        /// <summary>
        /// The order is int then string, and it must match readPackage field for field.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putString(_m_announce);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_announce = _buf.getString();
        }
    }
}
