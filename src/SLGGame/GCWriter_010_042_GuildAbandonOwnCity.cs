/*
 * Carries a city id as an int and an abandon flag as a bool under main order 10, sub order 42.
 * make_010_042_GuildAbandonOwnCity sets both, writePackage puts the int then the bool, and
 * readPackage takes them back in that order.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_042 GuildAbandonOwnCity; make_010_042_GuildAbandonOwnCity builds it.
    /// </summary>
    public class GCWriter_010_042_GuildAbandonOwnCity : _IALProtocolStructure
    {
        private int _m_cityId;
        private bool _m_isAbandon;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 42; }

        public int getCityId() { return _m_cityId; }
        public bool getIsAbandon() { return _m_isAbandon; }

        /// <summary>
        /// The flag is sent as given in both states; this class does not act on its value.
        /// </summary>
        public static GCWriter_010_042_GuildAbandonOwnCity make_010_042_GuildAbandonOwnCity(int _cityId, bool _isAbandon)
        {
            GCWriter_010_042_GuildAbandonOwnCity mes = new GCWriter_010_042_GuildAbandonOwnCity();
            mes._m_cityId = _cityId;
            mes._m_isAbandon = _isAbandon;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
            _buf.putBool(_m_isAbandon);
        }

        /// <summary>
        /// The int is read before the bool, mirroring writePackage.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
            _m_isAbandon = _buf.getBool();
        }
    }
}
