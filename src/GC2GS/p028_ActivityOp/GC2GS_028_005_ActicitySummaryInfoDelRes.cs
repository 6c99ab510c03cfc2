/*
 * Reply 28/5 naming one activity by id; the int is the whole body, and only readPackage sets it.
 */
using ALBasicProtocolPack;

namespace GC2GS.p028_ActivityOp
{
    /// <summary>
    /// GS -> GC 028_005 ActicitySummaryInfoDelRes.
    /// </summary>
    public class GC2GS_028_005_ActicitySummaryInfoDelRes : _IALProtocolStructure
    {
        private int _m_activityId;

        public byte getMainOrder() { return 28; }
        public byte getSubOrder() { return 5; }

        public int getActivityId() { return _m_activityId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // An instance that was never decoded writes activity id zero.
            _buf.putInt(_m_activityId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_activityId = _buf.getInt();
        }
    }
}
