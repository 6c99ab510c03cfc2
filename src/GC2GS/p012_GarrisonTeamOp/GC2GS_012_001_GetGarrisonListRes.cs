/*
 * Response for main order 12, sub order 1, the same pair as GetGarrisonList. Its only content is a
 * count-prefixed list of garrison user records, each serialized in turn from the same buffer, with
 * no result code.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p012_GarrisonTeamOp
{
    /// <summary>
    /// GS -> GC 012_001 GetGarrisonListRes.
    /// </summary>
    public class GC2GS_012_001_GetGarrisonListRes : _IALProtocolStructure
    {
        private List<GC2GS_GarrisonUserInfo> _m_garrisonList;

        public byte getMainOrder() { return 12; }
        public byte getSubOrder() { return 1; }

        public List<GC2GS_GarrisonUserInfo> getGarrisonList() { return _m_garrisonList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list is sent as count 0 with no records after it. Three entries send 3 and
            // then three records in list order.
            _buf.putInt(null == _m_garrisonList ? 0 : _m_garrisonList.Count);
            for (int i = 0; null != _m_garrisonList && i < _m_garrisonList.Count; i++)
            {
                _m_garrisonList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The leading int is the only thing that bounds the loop. A count of 0 gives an empty
            // list, and a negative count makes the List constructor throw
            // ArgumentOutOfRangeException.
            int garrisonListCount = _buf.getInt();
            _m_garrisonList = new List<GC2GS_GarrisonUserInfo>(garrisonListCount);
            for (int i = 0; i < garrisonListCount; i++)
            {
                GC2GS_GarrisonUserInfo item = new GC2GS_GarrisonUserInfo();
                item.readPackage(_buf);
                _m_garrisonList.Add(item);
            }
        }
    }
}
