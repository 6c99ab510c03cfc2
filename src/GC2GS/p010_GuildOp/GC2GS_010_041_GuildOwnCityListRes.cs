/*
 * Response for main order 10, sub order 41: a result code followed by a count-prefixed list of
 * city records. Each record reads and writes itself in sequence from the shared buffer.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_041 GuildOwnCityListRes.
    /// </summary>
    public class GC2GS_010_041_GuildOwnCityListRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private List<GC2GS_GuildCityInfo> _m_cityList;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 41; }

        public int getResultCode() { return _m_resultCode; }
        public List<GC2GS_GuildCityInfo> getCityList() { return _m_cityList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            // A null list goes out as count 0 with nothing after it. Two cities give a count of 2
            // and then both records, in list order.
            _buf.putInt(null == _m_cityList ? 0 : _m_cityList.Count);
            for (int i = 0; null != _m_cityList && i < _m_cityList.Count; i++)
            {
                _m_cityList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            // The count must equal the number of records that follow. A count of 0 yields an empty
            // list, and a negative one makes the List constructor throw
            // ArgumentOutOfRangeException.
            int cityListCount = _buf.getInt();
            _m_cityList = new List<GC2GS_GuildCityInfo>(cityListCount);
            for (int i = 0; i < cityListCount; i++)
            {
                GC2GS_GuildCityInfo item = new GC2GS_GuildCityInfo();
                item.readPackage(_buf);
                _m_cityList.Add(item);
            }
        }
    }
}
