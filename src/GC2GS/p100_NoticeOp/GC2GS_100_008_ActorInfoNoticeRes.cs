/*
 * Notice 100/8 carrying a list of GC2GS_GarrisonActorInfo entries: a count, then each entry
 * written by its own writePackage. readPackage allocates a new list and decodes that many entries
 * in order. There is no setter, so only decoding fills the list.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// GS -> GC 100_008 ActorInfoNoticeRes: the player's heroes (id, star, level, rank; the soldiers and slot they have in their team).
    /// </summary>
    public class GC2GS_100_008_ActorInfoNoticeRes : _IALProtocolStructure
    {
        private List<GC2GS_GarrisonActorInfo> _m_actorList;

        public byte getMainOrder() { return 100; }
        public byte getSubOrder() { return 8; }

        public List<GC2GS_GarrisonActorInfo> getActorList() { return _m_actorList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A null list is sent as count 0, so the reader ends up with an empty list instead of
            // null.
            _buf.putInt(null == _m_actorList ? 0 : _m_actorList.Count);
            for (int i = 0; null != _m_actorList && i < _m_actorList.Count; i++)
            {
                _m_actorList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int actorListCount = _buf.getInt();
            // The decoded count sets the capacity; a negative count makes the List constructor
            // throw ArgumentOutOfRangeException.
            _m_actorList = new List<GC2GS_GarrisonActorInfo>(actorListCount);
            for (int i = 0; i < actorListCount; i++)
            {
                GC2GS_GarrisonActorInfo item = new GC2GS_GarrisonActorInfo();
                item.readPackage(_buf);
                _m_actorList.Add(item);
            }
        }
    }
}
