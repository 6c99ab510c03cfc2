/*
 * Carries a detection march request whose whole body is one long target uid. writePackage and
 * readPackage move only that value, under main order 5 and sub order 19.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GC -> GS 005_019 MarchDetection.
    /// </summary>
    public class GC2GS_005_019_MarchDetection : _IALProtocolStructure
    {
        private long _m_targetUid;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 19; }

        public long getTargetUid() { return _m_targetUid; }
        public void setTargetUid(long _targetUid) { _m_targetUid = _targetUid; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_targetUid);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_targetUid = _buf.getLong();
        }
    }
}
