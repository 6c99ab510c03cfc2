/*
 * Answers the 005_039 request with a list of city info entries. The list is sent as a count
 * followed by each entry's own serialized form. readPackage always creates a new list, sized from
 * the incoming count.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_039 GetCityInfoListRes.
    /// </summary>
    public class GC2GS_005_039_GetCityInfoListRes : _IALProtocolStructure
    {
        private List<GC2GS_WorldCityInfo> _m_cityList;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 39; }

        public List<GC2GS_WorldCityInfo> getCityList() { return _m_cityList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list goes out as count 0 with nothing after it. A list of three cities goes
            // out as 3, followed by cities 0, 1 and 2 in order.
            _buf.putInt(null == _m_cityList ? 0 : _m_cityList.Count);
            for (int i = 0; null != _m_cityList && i < _m_cityList.Count; i++)
            {
                _m_cityList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The count is read before any entry, so the loop knows how many entries follow. Count
            // 0 yields an empty, non-null list, and a negative count makes the List constructor
            // throw.
            int cityListCount = _buf.getInt();
            _m_cityList = new List<GC2GS_WorldCityInfo>(cityListCount);
            for (int i = 0; i < cityListCount; i++)
            {
                GC2GS_WorldCityInfo item = new GC2GS_WorldCityInfo();
                item.readPackage(_buf);
                _m_cityList.Add(item);
            }
        }
    }
}
