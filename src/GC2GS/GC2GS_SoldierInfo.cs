/*
 * Pairs a soldier id with a count as two ints. writePackage and readPackage both use the order id
 * then count, and only readPackage assigns the fields.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A soldier type and the count the player holds.
    /// </summary>
    public class GC2GS_SoldierInfo
    {
        private int _m_soldierId;
        private int _m_count;

        public int getSoldierId() { return _m_soldierId; }
        public int getCount() { return _m_count; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_soldierId);
            _buf.putInt(_m_count);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_soldierId = _buf.getInt();
            _m_count = _buf.getInt();
        }
    }
}
