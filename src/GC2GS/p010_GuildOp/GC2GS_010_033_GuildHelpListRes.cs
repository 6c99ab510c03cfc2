/*
 * Response for main order 10, sub order 33: a result code followed by a count-prefixed list of
 * help records. Each record writes and reads itself in turn from the same buffer.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_033 GuildHelpListRes.
    /// </summary>
    public class GC2GS_010_033_GuildHelpListRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private List<GC2GS_GuildHelpInfo> _m_helpList;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 33; }

        public int getResultCode() { return _m_resultCode; }
        public List<GC2GS_GuildHelpInfo> getHelpList() { return _m_helpList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            // A null list is sent as count 0 with no records. A list of 3 sends 3 and then three
            // records.
            _buf.putInt(null == _m_helpList ? 0 : _m_helpList.Count);
            for (int i = 0; null != _m_helpList && i < _m_helpList.Count; i++)
            {
                _m_helpList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            // The count tells how many records follow. A count of 0 leaves an empty list, not
            // null, and a negative count makes the List constructor throw
            // ArgumentOutOfRangeException.
            int helpListCount = _buf.getInt();
            _m_helpList = new List<GC2GS_GuildHelpInfo>(helpListCount);
            for (int i = 0; i < helpListCount; i++)
            {
                GC2GS_GuildHelpInfo item = new GC2GS_GuildHelpInfo();
                item.readPackage(_buf);
                _m_helpList.Add(item);
            }
        }
    }
}
