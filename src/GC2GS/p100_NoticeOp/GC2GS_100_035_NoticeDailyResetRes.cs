/*
 * Defines the order pair 100/35 with no fields at all. writePackage and readPackage leave the
 * buffer untouched, so this class carries nothing beyond its order pair.
 */
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_035 NoticeDailyResetRes.
    /// </summary>
    public class GC2GS_100_035_NoticeDailyResetRes : _IALProtocolStructure
    {
        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 35; }

        /// <summary>
        /// Writes nothing. readPackage likewise reads nothing, which keeps both sides in step.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
