/*
 * Returns first damage rankings for one city. It gives the city id and the guild's id, code and
 * name, followed by two ranking lists, one for the rampart and one for NPCs, under main order 5
 * and sub order 40. Each list is serialized as a count plus entries, and the two lists go out back
 * to back, rampart first. readPackage reads them in the same order, so the first count it meets
 * always belongs to the rampart list.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_040 GetCityFirstDamageRankRes.
    /// </summary>
    public class GC2GS_005_040_GetCityFirstDamageRankRes : _IALProtocolStructure
    {
        private int _m_cityId;
        private long _m_guildId;
        private string _m_guildCode;
        private string _m_guildName;
        private List<GC2GS_WorldCityDamageRank> _m_rampartRanks;
        private List<GC2GS_WorldCityDamageRank> _m_npcRanks;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 40; }

        public int getCityId() { return _m_cityId; }
        public long getGuildId() { return _m_guildId; }
        public string getGuildCode() { return _m_guildCode; }
        public string getGuildName() { return _m_guildName; }
        public List<GC2GS_WorldCityDamageRank> getRampartRanks() { return _m_rampartRanks; }
        public List<GC2GS_WorldCityDamageRank> getNpcRanks() { return _m_npcRanks; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_cityId);
            _buf.putLong(_m_guildId);
            _buf.putString(_m_guildCode);
            _buf.putString(_m_guildName);
            // The rampart count is written and then its entries. A null rampart list writes only
            // 0, which lets the NPC count follow immediately.
            _buf.putInt(null == _m_rampartRanks ? 0 : _m_rampartRanks.Count);
            for (int i = 0; null != _m_rampartRanks && i < _m_rampartRanks.Count; i++)
            {
                _m_rampartRanks[i].writePackage(_buf);
            }
            // The NPC list starts right after the last rampart entry. With 2 rampart entries and 1
            // NPC entry, the body after the strings is 2, entry, entry, 1, entry.
            _buf.putInt(null == _m_npcRanks ? 0 : _m_npcRanks.Count);
            for (int i = 0; null != _m_npcRanks && i < _m_npcRanks.Count; i++)
            {
                _m_npcRanks[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_cityId = _buf.getInt();
            _m_guildId = _buf.getLong();
            _m_guildCode = _buf.getString();
            _m_guildName = _buf.getString();
            // The reader takes this count first and reads exactly that many rampart entries. Only
            // then is it positioned at the NPC count.
            int rampartRanksCount = _buf.getInt();
            _m_rampartRanks = new List<GC2GS_WorldCityDamageRank>(rampartRanksCount);
            for (int i = 0; i < rampartRanksCount; i++)
            {
                GC2GS_WorldCityDamageRank item = new GC2GS_WorldCityDamageRank();
                item.readPackage(_buf);
                _m_rampartRanks.Add(item);
            }
            // The NPC list is rebuilt the same way. A count of 0 gives an empty list, and a
            // negative count throws in the List constructor.
            int npcRanksCount = _buf.getInt();
            _m_npcRanks = new List<GC2GS_WorldCityDamageRank>(npcRanksCount);
            for (int i = 0; i < npcRanksCount; i++)
            {
                GC2GS_WorldCityDamageRank item = new GC2GS_WorldCityDamageRank();
                item.readPackage(_buf);
                _m_npcRanks.Add(item);
            }
        }
    }
}
