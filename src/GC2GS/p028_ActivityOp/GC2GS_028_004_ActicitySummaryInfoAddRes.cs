/*
 * Reply 28/4 carrying a single activity summary with no count or presence flag, so exactly one
 * summary is written and read each time.
 */
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p028_ActivityOp
{
    /// <summary>
    /// GS -> GC 028_004 ActicitySummaryInfoAddRes.
    /// </summary>
    public class GC2GS_028_004_ActicitySummaryInfoAddRes : _IALProtocolStructure
    {
        /// <summary>
        /// When this is null, writePackage sends a default-constructed summary instead, so the
        /// reader gets an object rather than null.
        /// </summary>
        private GC2GS_ActivitySummary _m_info;

        public byte getMainOrder() { return 28; }
        public byte getSubOrder() { return 4; }

        public GC2GS_ActivitySummary getInfo() { return _m_info; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            (_m_info ?? new GC2GS_ActivitySummary()).writePackage(_buf);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_info = new GC2GS_ActivitySummary();
            _m_info.readPackage(_buf);
        }
    }
}
