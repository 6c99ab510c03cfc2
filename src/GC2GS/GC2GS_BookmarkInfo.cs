/*
 * Serialises a named map bookmark: a string, then a nested GC2GS_PositionInfo written by its own
 * writePackage, then an int type. The setters let the object be built before sending.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A bookmarked map position.
    /// </summary>
    public class GC2GS_BookmarkInfo
    {
        private string _m_name;
        private GC2GS_PositionInfo _m_pos;
        private int _m_type;

        public string getName() { return _m_name; }
        public void setName(string _name) { _m_name = _name; }
        public GC2GS_PositionInfo getPos() { return _m_pos; }
        public void setPos(GC2GS_PositionInfo _pos) { _m_pos = _pos; }
        public int getType() { return _m_type; }
        public void setType(int _type) { _m_type = _type; }

        /// <summary>
        /// A null position is written as a new default GC2GS_PositionInfo, and readPackage always
        /// creates one, so the reader never gets a null position.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putString(_m_name);
            (_m_pos ?? new GC2GS_PositionInfo()).writePackage(_buf);
            _buf.putInt(_m_type);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_name = _buf.getString();
            _m_pos = new GC2GS_PositionInfo();
            _m_pos.readPackage(_buf);
            _m_type = _buf.getInt();
        }
    }
}
