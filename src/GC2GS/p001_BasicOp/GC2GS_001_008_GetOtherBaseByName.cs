/*
 * Asks for another player's base by name under main order 1, sub order 8. The caller sets the
 * name, and it is written and read as a single string.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GC -> GS 001_008 GetOtherBaseByName.
    /// </summary>
    public class GC2GS_001_008_GetOtherBaseByName : _IALProtocolStructure
    {
        private string _m_name;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 8; }

        public string getName() { return _m_name; }
        public void setName(string _name) { _m_name = _name; }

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
