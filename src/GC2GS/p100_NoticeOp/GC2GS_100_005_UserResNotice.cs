/*
 * Notice 100/5 listing resource entries as a count followed by each GC2GS_ResInfo, encoded and
 * decoded by that type; readPackage replaces the list with a new one, and no setter exists.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_005 UserResNotice.
    /// </summary>
    public class GC2GS_100_005_UserResNotice : _IALProtocolStructure
    {
        private List<GC2GS_ResInfo> _m_resList;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 5; }

        public List<GC2GS_ResInfo> getResList() { return _m_resList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list goes out as count 0 with no entries, and reading that back gives an
            // empty list rather than null.
            _buf.putInt(null == _m_resList ? 0 : _m_resList.Count);
            for (int i = 0; null != _m_resList && i < _m_resList.Count; i++)
            {
                _m_resList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int resListCount = _buf.getInt();
            // The count is used as capacity; a negative count makes the List constructor throw
            // ArgumentOutOfRangeException.
            _m_resList = new List<GC2GS_ResInfo>(resListCount);
            for (int i = 0; i < resListCount; i++)
            {
                GC2GS_ResInfo item = new GC2GS_ResInfo();
                item.readPackage(_buf);
                _m_resList.Add(item);
            }
        }
    }
}
