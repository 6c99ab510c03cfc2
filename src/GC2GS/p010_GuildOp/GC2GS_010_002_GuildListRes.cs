/*
 * Returns one page of guilds to join: a result code, the page number, and a counted list of guild
 * entries. It uses main order 10 and sub order 2. Each entry is packed by its own writePackage,
 * and readPackage creates one new entry for each counted item.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_002 GuildListRes.
    /// </summary>
    public class GC2GS_010_002_GuildListRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private int _m_page;
        private List<GC2GS_GuildJoinInfo> _m_guildList;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 2; }

        public int getResultCode() { return _m_resultCode; }
        public int getPage() { return _m_page; }
        public List<GC2GS_GuildJoinInfo> getGuildList() { return _m_guildList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            _buf.putInt(_m_page);
            // A null guild list is sent as count 0 with no entries. Three guilds are sent as 3,
            // followed by entries 0, 1 and 2.
            _buf.putInt(null == _m_guildList ? 0 : _m_guildList.Count);
            for (int i = 0; null != _m_guildList && i < _m_guildList.Count; i++)
            {
                _m_guildList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            _m_page = _buf.getInt();
            // The count is read after the result code and the page number, so those two ints must
            // stay ahead of it. A count of 0 produces an empty list, not null.
            int guildListCount = _buf.getInt();
            _m_guildList = new List<GC2GS_GuildJoinInfo>(guildListCount);
            for (int i = 0; i < guildListCount; i++)
            {
                GC2GS_GuildJoinInfo item = new GC2GS_GuildJoinInfo();
                item.readPackage(_buf);
                _m_guildList.Add(item);
            }
        }
    }
}
