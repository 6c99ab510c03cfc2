/*
 * Returns a player ranking: the ranking type, the owner's own rank, and a list of rank records. It
 * uses main order 7 and sub order 4. The list goes out as a count and then each record through
 * that record's own writePackage. readPackage rebuilds it in the same sequence.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p007_OtherOp
{
    /// <summary>
    /// GS -> GC 007_004 PlayerRankRes.
    /// </summary>
    public class GC2GS_007_004_PlayerRankRes : _IALProtocolStructure
    {
        private int _m_rankType;
        private int _m_ownerRank;
        private List<GC2GS_PlayerRankInfo> _m_recordList;

        public byte getMainOrder() { return 7; }
        public byte getSubOrder() { return 4; }

        public int getRankType() { return _m_rankType; }
        public int getOwnerRank() { return _m_ownerRank; }
        public List<GC2GS_PlayerRankInfo> getRecordList() { return _m_recordList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_rankType);
            _buf.putInt(_m_ownerRank);
            // A null record list is written as count 0 with no records. Five records are written
            // as 5, followed by records 0 through 4 in order.
            _buf.putInt(null == _m_recordList ? 0 : _m_recordList.Count);
            for (int i = 0; null != _m_recordList && i < _m_recordList.Count; i++)
            {
                _m_recordList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_rankType = _buf.getInt();
            _m_ownerRank = _buf.getInt();
            // The count read here decides how many records follow. Count 0 gives an empty,
            // non-null list, and a negative count makes the List constructor throw.
            int recordListCount = _buf.getInt();
            _m_recordList = new List<GC2GS_PlayerRankInfo>(recordListCount);
            for (int i = 0; i < recordListCount; i++)
            {
                GC2GS_PlayerRankInfo item = new GC2GS_PlayerRankInfo();
                item.readPackage(_buf);
                _m_recordList.Add(item);
            }
        }
    }
}
