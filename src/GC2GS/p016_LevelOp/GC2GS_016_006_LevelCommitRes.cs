/*
 * Reply 16/6 to a level commit: a result code followed by two count-prefixed lists, hero
 * experience entries and prize items. writePackage emits each list as a count and then its
 * elements, and readPackage rebuilds new lists the same way, handing each element to its own
 * writePackage or readPackage. No setters exist, so only decoding fills the fields.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p016_LevelOp
{
    /// <summary>
    /// GS -> GC 016_006 LevelCommitRes: the answer to LevelCommit, what the win gave (the heroes' experience, the prizes).
    /// </summary>
    public class GC2GS_016_006_LevelCommitRes : _IALProtocolStructure
    {
        private int _m_resultCode;
        private List<GC2GS_ActorExp> _m_actorExpList;
        private List<GC2GS_ItemInfo> _m_prizeList;

        public byte getMainOrder() { return 16; }
        public byte getSubOrder() { return 6; }

        public int getResultCode() { return _m_resultCode; }
        public List<GC2GS_ActorExp> getActorExpList() { return _m_actorExpList; }
        public List<GC2GS_ItemInfo> getPrizeList() { return _m_prizeList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_resultCode);
            // A null list is written as count 0 with no elements, so after a round trip it comes
            // back as an empty list rather than null.
            _buf.putInt(null == _m_actorExpList ? 0 : _m_actorExpList.Count);
            // The null test in the loop condition keeps a null list from being indexed; with two
            // entries the writer sends count 2, then entry 0 and entry 1.
            for (int i = 0; null != _m_actorExpList && i < _m_actorExpList.Count; i++)
            {
                _m_actorExpList[i].writePackage(_buf);
            }
            _buf.putInt(null == _m_prizeList ? 0 : _m_prizeList.Count);
            for (int i = 0; null != _m_prizeList && i < _m_prizeList.Count; i++)
            {
                _m_prizeList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_resultCode = _buf.getInt();
            int actorExpListCount = _buf.getInt();
            // The count read here is also the capacity; a negative count makes the List
            // constructor throw ArgumentOutOfRangeException before any element is read.
            _m_actorExpList = new List<GC2GS_ActorExp>(actorExpListCount);
            for (int i = 0; i < actorExpListCount; i++)
            {
                GC2GS_ActorExp item = new GC2GS_ActorExp();
                item.readPackage(_buf);
                _m_actorExpList.Add(item);
            }
            // The prize count follows the last experience entry directly, so it is found only if
            // each GC2GS_ActorExp reads exactly what its writer wrote.
            int prizeListCount = _buf.getInt();
            _m_prizeList = new List<GC2GS_ItemInfo>(prizeListCount);
            for (int i = 0; i < prizeListCount; i++)
            {
                GC2GS_ItemInfo item = new GC2GS_ItemInfo();
                item.readPackage(_buf);
                _m_prizeList.Add(item);
            }
        }
    }
}
