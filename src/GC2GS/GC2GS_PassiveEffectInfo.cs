using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A passive effect (EnumPassiveEffectType) of the player's city and its value.
    /// </summary>
    public class GC2GS_PassiveEffectInfo
    {
        private int _m_type;
        private int _m_value;

        public int getType() { return _m_type; }
        public int getValue() { return _m_value; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_type);
            _buf.putInt(_m_value);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_type = _buf.getInt();
            _m_value = _buf.getInt();
        }
    }
}
