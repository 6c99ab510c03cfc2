using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A currency or resource (its type) and its new amount.
    /// </summary>
    public class GC2GS_ResInfo
    {
        private int _m_type;
        private long _m_value;

        public int getType() { return _m_type; }
        public long getValue() { return _m_value; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_type);
            _buf.putLong(_m_value);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_type = _buf.getInt();
            _m_value = _buf.getLong();
        }
    }
}
