/*
 * Carries one resource point: a long rid, three ints, a float remainValue and a bool beSpied, read
 * back in the order written. Only readPackage sets the fields.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A resource point on the world map.
    /// </summary>
    public class GC2GS_WorldCityResourceInfo
    {
        private long _m_rid;
        private int _m_rItemId;
        private int _m_posX;
        private int _m_posY;
        /// <summary>
        /// remainValue is the only float among these info types, so it goes through putFloat and
        /// getFloat. Whole numbers above 2^24 may not survive in it exactly.
        /// </summary>
        private float _m_remainValue;
        private bool _m_beSpied;

        public long getRid() { return _m_rid; }
        public int getRItemId() { return _m_rItemId; }
        public int getPosX() { return _m_posX; }
        public int getPosY() { return _m_posY; }
        public float getRemainValue() { return _m_remainValue; }
        public bool getBeSpied() { return _m_beSpied; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_rid);
            _buf.putInt(_m_rItemId);
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putFloat(_m_remainValue);
            _buf.putBool(_m_beSpied);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_rid = _buf.getLong();
            _m_rItemId = _buf.getInt();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_remainValue = _buf.getFloat();
            _m_beSpied = _buf.getBool();
        }
    }
}
