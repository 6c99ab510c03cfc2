/*
 * Notice 100/9 for one team: an int team id, then a count-prefixed list of GC2GS_ActorSoldierInfo
 * entries. readPackage reads the id, then the count, then that many entries into a new list, and
 * getters only expose them.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_009 TeamInfoNoticeRes: one of the player's teams, a slot each (hero 0 for an empty slot, its soldier type and count).
    /// </summary>
    public class GC2GS_100_009_TeamInfoNoticeRes : _IALProtocolStructure
    {
        private int _m_teamId;
        private List<GC2GS_ActorSoldierInfo> _m_actorList;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 9; }

        public int getTeamId() { return _m_teamId; }
        public List<GC2GS_ActorSoldierInfo> getActorList() { return _m_actorList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The team id comes before the count, so for team 2 with three entries the body starts
            // 2, 3 and then the three entries.
            _buf.putInt(_m_teamId);
            // A null list is sent as count 0 and reads back as an empty list, not null.
            _buf.putInt(null == _m_actorList ? 0 : _m_actorList.Count);
            for (int i = 0; null != _m_actorList && i < _m_actorList.Count; i++)
            {
                _m_actorList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_teamId = _buf.getInt();
            int actorListCount = _buf.getInt();
            // A negative count makes the List constructor throw ArgumentOutOfRangeException before
            // any entry is read.
            _m_actorList = new List<GC2GS_ActorSoldierInfo>(actorListCount);
            for (int i = 0; i < actorListCount; i++)
            {
                GC2GS_ActorSoldierInfo item = new GC2GS_ActorSoldierInfo();
                item.readPackage(_buf);
                _m_actorList.Add(item);
            }
        }
    }
}
