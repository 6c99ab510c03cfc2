/*
 * Answers the 005_026 grid query. It echoes the city and grid ids, then gives the holding guild's
 * id, code and name, a remaining NPC count, and a list of garrison users. writePackage writes the
 * scalar fields first, then a count, then each user through that user's own writePackage.
 * readPackage rebuilds everything in the same order, creating one new user object for each counted
 * entry.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_026 GetCityGridInfoRes.
    /// </summary>
    public class GC2GS_005_026_GetCityGridInfoRes : _IALProtocolStructure
    {
        private int _m_cityId;
        private int _m_gridId;
        private long _m_guildId;
        private string _m_guildCode;
        private string _m_guildName;
        private int _m_npcRemain;
        /// <summary>
        /// The getter returns this same list object, so a caller that changes it also changes what
        /// a later writePackage sends.
        /// </summary>
        private List<GC2GS_WorldCityGridGarrisonUser> _m_garrisonList;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 26; }

        public int getCityId() { return _m_cityId; }
        public int getGridId() { return _m_gridId; }
        public long getGuildId() { return _m_guildId; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }
        public int getNpcRemain() { return _m_npcRemain; }
        public List<GC2GS_WorldCityGridGarrisonUser> getGarrisonList() { return _m_garrisonList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
            _buf.putInt(_m_gridId);
            _buf.putLong(_m_guildId);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
            _buf.putInt(_m_npcRemain);
            // A null list is written as count 0 with no entries after it. With two users, the
            // count 2 is written, followed by user 0 and then user 1.
            _buf.putInt(null == _m_garrisonList ? 0 : _m_garrisonList.Count);
            // The null test sits inside the loop condition so a null list skips the loop without
            // throwing.
            for (int i = 0; null != _m_garrisonList && i < _m_garrisonList.Count; i++)
            {
                _m_garrisonList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
            _m_gridId = _buf.getInt();
            _m_guildId = _buf.getLong();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
            _m_npcRemain = _buf.getInt();
            // The count comes before the entries, so it tells the loop how many users to read. A
            // count of 0 gives an empty list rather than null, so a list sent as null arrives as
            // empty.
            int garrisonListCount = _buf.getInt();
            // The count is also the initial capacity. A negative count makes the List constructor
            // throw ArgumentOutOfRangeException.
            _m_garrisonList = new List<GC2GS_WorldCityGridGarrisonUser>(garrisonListCount);
            for (int i = 0; i < garrisonListCount; i++)
            {
                GC2GS_WorldCityGridGarrisonUser item = new GC2GS_WorldCityGridGarrisonUser();
                item.readPackage(_buf);
                _m_garrisonList.Add(item);
            }
        }
    }
}
