/*
 * Sends a list of ints under the order pair 100/34. The list is an int count followed by each
 * value in list order. readPackage rebuilds it in the same order.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_034 AreaListNoticeRes.
    /// </summary>
    public class GC2GS_100_034_AreaListNoticeRes : _IALProtocolStructure
    {
        private List<int> _m_areaList;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 34; }

        public List<int> getAreaList() { return _m_areaList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list is sent as count 0, so the receiver gets an empty list. For example, the
            // list [5, 9] is written as 2, then 5, then 9.
            _buf.putInt(null == _m_areaList ? 0 : _m_areaList.Count);
            for (int i = 0; null != _m_areaList && i < _m_areaList.Count; i++)
            {
                _buf.putInt(_m_areaList[i]);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int areaListCount = _buf.getInt();
            // The count sizes the list. A count of 0 gives an empty list, and a negative count
            // throws ArgumentOutOfRangeException.
            _m_areaList = new List<int>(areaListCount);
            for (int i = 0; i < areaListCount; i++)
            {
                _m_areaList.Add(_buf.getInt());
            }
        }
    }
}
