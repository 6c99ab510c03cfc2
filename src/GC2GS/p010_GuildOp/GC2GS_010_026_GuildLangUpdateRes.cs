/*
 * Response for main order 10, sub order 26: a result code and a language value, both ints. They
 * are set only when readPackage decodes a buffer.
 */
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_026 GuildLangUpdateRes.
    /// </summary>
    public class GC2GS_010_026_GuildLangUpdateRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private int _m_language;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 26; }

        public int getResultCode() { return _m_resultCode; }
        public int getLanguage() { return _m_language; }

        /// <summary>
        /// The code goes first and the language second, mirroring readPackage.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putInt(_m_language);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_language = _buf.getInt();
        }
    }
}
