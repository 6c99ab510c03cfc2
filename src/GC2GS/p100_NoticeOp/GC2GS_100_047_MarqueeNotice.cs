/*
 * Wraps one GC2GS_MarqueeInfo under the order pair 100/47. Serialization in both directions is
 * handed to that nested object.
 */
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_047 MarqueeNotice.
    /// </summary>
    public class GC2GS_100_047_MarqueeNotice : _IALProtocolStructure
    {
        private GC2GS_MarqueeInfo _m_info;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 47; }

        public GC2GS_MarqueeInfo getInfo() { return _m_info; }

        /// <summary>
        /// A null field is replaced by a default instance when writing, so a full marquee record is
        /// always emitted.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            (_m_info ?? new GC2GS_MarqueeInfo()).writePackage(_buf);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // A fresh instance is created on every read, so the field is never null afterwards.
            _m_info = new GC2GS_MarqueeInfo();
            _m_info.readPackage(_buf);
        }
    }
}
