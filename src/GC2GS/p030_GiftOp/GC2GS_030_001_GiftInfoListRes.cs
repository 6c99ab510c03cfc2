/*
 * Reply 30/1 listing gifts: a count followed by each GC2GS_GiftInfo written by that type, with
 * readPackage building a new list of the decoded entries. Only readPackage assigns the list.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p030_GiftOp
{
    /// <summary>
    /// GS -> GC 030_001 GiftInfoListRes.
    /// </summary>
    public class GC2GS_030_001_GiftInfoListRes : _IALProtocolStructure
    {
        private List<GC2GS_GiftInfo> _m_gifts;

        public byte getMainOrder() { return 30; }
        public byte getSubOrder() { return 1; }

        public List<GC2GS_GiftInfo> getGifts() { return _m_gifts; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // With a null list the count is 0 and no entries follow, so the reader gets an empty
            // list.
            _buf.putInt(null == _m_gifts ? 0 : _m_gifts.Count);
            for (int i = 0; null != _m_gifts && i < _m_gifts.Count; i++)
            {
                _m_gifts[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int giftsCount = _buf.getInt();
            // A negative count makes the List constructor throw ArgumentOutOfRangeException before
            // any gift is read.
            _m_gifts = new List<GC2GS_GiftInfo>(giftsCount);
            for (int i = 0; i < giftsCount; i++)
            {
                GC2GS_GiftInfo item = new GC2GS_GiftInfo();
                item.readPackage(_buf);
                _m_gifts.Add(item);
            }
        }
    }
}
