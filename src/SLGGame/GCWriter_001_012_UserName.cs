/*
 * Carries one name string under main order 1, sub order 12. make_001_012_UserName stores the name,
 * writePackage puts it into the buffer, and readPackage takes it back into the same field.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 001_012 UserName; make_001_012_UserName builds it.
    /// </summary>
    public class GCWriter_001_012_UserName : _IALProtocolStructure
    {
        private string _m_name;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 12; }

        public string getName() { return _m_name; }

        public static GCWriter_001_012_UserName make_001_012_UserName(string _name)
        {
            GCWriter_001_012_UserName mes = new GCWriter_001_012_UserName();
            mes._m_name = _name;
            return mes;
        }

        /// <summary>
        /// The name is the whole payload, so readPackage must stay the exact mirror of this one
        /// put.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putString(_m_name);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_name = _buf.getString();
        }
    }
}
