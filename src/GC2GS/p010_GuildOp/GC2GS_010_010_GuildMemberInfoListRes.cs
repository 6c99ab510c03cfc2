/*
 * Returns guild members as an int result code followed by a counted list of member entries. It
 * uses main order 10 and sub order 10. Each entry packs and unpacks itself, and readPackage always
 * builds a fresh list from the incoming count.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p010_GuildOp
{
    /// <summary>
    /// GS -> GC 010_010 GuildMemberInfoListRes.
    /// </summary>
    public class GC2GS_010_010_GuildMemberInfoListRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private List<GC2GS_GuildMemberInfo> _m_memberList;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 10; }

        public int getResultCode() { return _m_resultCode; }
        public List<GC2GS_GuildMemberInfo> getMemberList() { return _m_memberList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            // A null member list is written as count 0 and nothing more. Four members are written
            // as 4, followed by members 0 through 3.
            _buf.putInt(null == _m_memberList ? 0 : _m_memberList.Count);
            for (int i = 0; null != _m_memberList && i < _m_memberList.Count; i++)
            {
                _m_memberList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            // The count follows the result code, so the two ints must stay in this order. A count
            // of 0 yields an empty list, and a negative count throws in the List constructor.
            int memberListCount = _buf.getInt();
            _m_memberList = new List<GC2GS_GuildMemberInfo>(memberListCount);
            for (int i = 0; i < memberListCount; i++)
            {
                GC2GS_GuildMemberInfo item = new GC2GS_GuildMemberInfo();
                item.readPackage(_buf);
                _m_memberList.Add(item);
            }
        }
    }
}
