/*
 * Encodes a full world city record: nine scalar fields, then a count-prefixed list of
 * CG2GS_WorldCityGridGuildId items. Each item serializes itself through its own writePackage and
 * readPackage. This class calls those methods once per item in list order, so the per-grid layout
 * is set by that type, not here. There are only getters, so readPackage is what populates the
 * object.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A world city in full: state, level, owner, wall damage, seconds left in its state and its grids.
    /// </summary>
    public class GC2GS_WorldCityInfo
    {
        private int _m_sid;
        private int _m_state;
        private int _m_level;
        private int _m_exp;
        private long _m_ownGuildId;
        private string _m_guildCode;
        private string _m_guildName;
        private int _m_rampartsDamage;
        private int _m_stateRemain;
        /// <summary>
        /// Each grid item writes and reads itself, so if that type's two methods disagree, whatever
        /// follows this city in the buffer is misaligned.
        /// </summary>
        private List<CG2GS_WorldCityGridGuildId> _m_gridInfoList;

        public int getSid() { return _m_sid; }
        public int getState() { return _m_state; }
        public int getLevel() { return _m_level; }
        public int getExp() { return _m_exp; }
        public long getOwnGuildId() { return _m_ownGuildId; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }
        public int getRampartsDamage() { return _m_rampartsDamage; }
        public int getStateRemain() { return _m_stateRemain; }
        public List<CG2GS_WorldCityGridGuildId> getGridInfoList() { return _m_gridInfoList; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_sid);
            _buf.putInt(_m_state);
            _buf.putInt(_m_level);
            _buf.putInt(_m_exp);
            _buf.putLong(_m_ownGuildId);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
            _buf.putInt(_m_rampartsDamage);
            _buf.putInt(_m_stateRemain);
            // A null list is written as count 0, so a reader gets an empty list. Three grids write
            // 3, then the three items in order.
            _buf.putInt(null == _m_gridInfoList ? 0 : _m_gridInfoList.Count);
            for (int i = 0; null != _m_gridInfoList && i < _m_gridInfoList.Count; i++)
            {
                _m_gridInfoList[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_sid = _buf.getInt();
            _m_state = _buf.getInt();
            _m_level = _buf.getInt();
            _m_exp = _buf.getInt();
            _m_ownGuildId = _buf.getLong();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
            _m_rampartsDamage = _buf.getInt();
            _m_stateRemain = _buf.getInt();
            int gridInfoListCount = _buf.getInt();
            // The list is recreated on every read, sized to the received count, so any earlier
            // list is replaced. After a completed read the getter returns a list, not null. A
            // negative count makes this constructor throw ArgumentOutOfRangeException.
            _m_gridInfoList = new List<CG2GS_WorldCityGridGuildId>(gridInfoListCount);
            for (int i = 0; i < gridInfoListCount; i++)
            {
                // A fresh item per entry keeps the list from holding the same instance more than
                // once.
                CG2GS_WorldCityGridGuildId item = new CG2GS_WorldCityGridGuildId();
                item.readPackage(_buf);
                _m_gridInfoList.Add(item);
            }
        }
    }
}
