/*
 * Wraps one GC2GS_ActivityTaskBoxInfo under the order pair 100/31. Writing and reading are handed
 * to that nested object.
 */
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_031 UpdateActivityBoxNoticeRes.
    /// </summary>
    public class GC2GS_100_031_UpdateActivityBoxNoticeRes : _IALProtocolStructure
    {
        private GC2GS_ActivityTaskBoxInfo _m_boxInfo;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 31; }

        public GC2GS_ActivityTaskBoxInfo getBoxInfo() { return _m_boxInfo; }

        /// <summary>
        /// A null field is replaced by a default instance when writing, so the byte stream always
        /// contains one complete box record.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            (_m_boxInfo ?? new GC2GS_ActivityTaskBoxInfo()).writePackage(_buf);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Always allocates a fresh object, so after a read the field is never null.
            _m_boxInfo = new GC2GS_ActivityTaskBoxInfo();
            _m_boxInfo.readPackage(_buf);
        }
    }
}
