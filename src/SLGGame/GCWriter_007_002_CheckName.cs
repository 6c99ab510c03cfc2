/*
 * Carries a name type as an int and a name as a string under main order 7, sub order 2.
 * make_007_002_CheckName sets both, writePackage puts the int and then the string, and readPackage
 * takes them back in the same order.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 007_002 CheckName; make_007_002_CheckName builds it.
    /// </summary>
    public class GCWriter_007_002_CheckName : _IALProtocolStructure
    {
        private int _m_nameType;
        private string _m_name;

        public byte getMainOrder() { return 7; }
        public byte getSubOrder() { return 2; }

        public int getNameType() { return _m_nameType; }
        public string getName() { return _m_name; }

        public static GCWriter_007_002_CheckName make_007_002_CheckName(int _nameType, string _name)
        {
            GCWriter_007_002_CheckName mes = new GCWriter_007_002_CheckName();
            mes._m_nameType = _nameType;
            mes._m_name = _name;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_nameType);
            _buf.putString(_m_name);
        }

        /// <summary>
        /// Reads the int before the string to match writePackage; a change on either side alone
        /// breaks the other.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_nameType = _buf.getInt();
            _m_name = _buf.getString();
        }
    }
}
