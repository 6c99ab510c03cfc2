/*
 * Reply to a rename, carrying a result code, the new name and a rename counter, serialized as int,
 * string, int. The class has getters only, so its values arrive through readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// GS -> GC 001_012 UserNameRes.
    /// </summary>
    public class GC2GS_001_012_UserNameRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private string _m_newName;
        private int _m_renameTimes;

        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 12; }

        public int getResultCode() { return _m_resultCode; }
        public string getNewName() { return _m_newName; }
        public int getRenameTimes() { return _m_renameTimes; }

        /// <summary>
        /// Writes the result code, the new name, then the rename count. readPackage mirrors this
        /// order, so a change here needs the same change there.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putString(_m_newName);
            _buf.putInt(_m_renameTimes);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_newName = _buf.getString();
            _m_renameTimes = _buf.getInt();
        }
    }
}
