/*
 * Carries a setting type and its value as two ints under main order 100, sub order 48. readPackage
 * takes the values in the order writePackage puts them, type first, so the two methods must always
 * change together.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_048 PlayerSettingsNoticeRes.
    /// </summary>
    public class GC2GS_100_048_PlayerSettingsNoticeRes : _IALProtocolStructure
    {
        private int _m_settingType;
        private int _m_value;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 48; }

        public int getSettingType() { return _m_settingType; }
        public int getValue() { return _m_value; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_settingType);
            _buf.putInt(_m_value);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_settingType = _buf.getInt();
            _m_value = _buf.getInt();
        }
    }
}
