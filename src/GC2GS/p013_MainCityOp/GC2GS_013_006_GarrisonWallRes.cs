/*
 * Server reply 13/6, using the same order pair as its request, with a result code followed by an
 * echoed team index; getters only, so both fields are filled only by readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    /// <summary>
    /// GS -> GC 013_006 GarrisonWallRes.
    /// </summary>
    public class GC2GS_013_006_GarrisonWallRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private int _m_teamIndex;

        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 6; }

        public int getResultCode() { return _m_resultCode; }
        public int getTeamIndex() { return _m_teamIndex; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // Result code goes first and team index second; readPackage reads them in that order,
            // and swapping either side would store each value in the other's field.
            _buf.putInt(_m_resultCode);
            _buf.putInt(_m_teamIndex);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_teamIndex = _buf.getInt();
        }
    }
}
