/*
 * Reply to ReqAccountInfo holding a first-bind flag, the account name, a rename count and an x/y
 * position. The class has getters only. readPackage fills the five fields in the same order that
 * writePackage emits them.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GS -> GC 001_018 ReqAccountInfoRes.
    /// </summary>
    public class GC2GS_001_018_ReqAccountInfoRes : _IALProtocolStructure
    {
        private bool _m_firstBind;
        private string _m_name;
        private int _m_renameTimes;
        private int _m_posX;
        private int _m_posY;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 18; }

        public bool getFirstBind() { return _m_firstBind; }
        public string getName() { return _m_name; }
        public int getRenameTimes() { return _m_renameTimes; }
        public int getPosX() { return _m_posX; }
        public int getPosY() { return _m_posY; }

        /// <summary>
        /// The layout is bool, string, int, int, int. The bool leads, so readPackage must call
        /// getBool first, or every later field, from the name to posY, would be read from the wrong
        /// place.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putBool(_m_firstBind);
            _buf.putString(_m_name);
            _buf.putInt(_m_renameTimes);
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_firstBind = _buf.getBool();
            _m_name = _buf.getString();
            _m_renameTimes = _buf.getInt();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
        }
    }
}
