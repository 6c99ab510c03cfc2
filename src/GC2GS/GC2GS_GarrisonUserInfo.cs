/*
 * Serialises a garrisoned team: owner uid, team id, name and power, followed by a count and that
 * many GC2GS_GarrisonActorInfo entries. Each entry writes and reads itself, so this message's
 * layout also depends on that class.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A team garrisoned in the player's city.
    /// </summary>
    public class GC2GS_GarrisonUserInfo
    {
        private long _m_uid;
        private int _m_teamId;
        private string _m_name;
        private long _m_power;
        private List<GC2GS_GarrisonActorInfo> _m_garrisonTeam;

        public long getUid() { return _m_uid; }
        public int getTeamId() { return _m_teamId; }
        public string getName() { return _m_name; }
        public long getPower() { return _m_power; }
        public List<GC2GS_GarrisonActorInfo> getGarrisonTeam() { return _m_garrisonTeam; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putInt(_m_teamId);
            _buf.putString(_m_name);
            _buf.putLong(_m_power);
            // A null team is sent as count 0. The loop condition also stops at once on null, so no
            // entries follow.
            _buf.putInt(null == _m_garrisonTeam ? 0 : _m_garrisonTeam.Count);
            for (int i = 0; null != _m_garrisonTeam && i < _m_garrisonTeam.Count; i++)
            {
                _m_garrisonTeam[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_teamId = _buf.getInt();
            _m_name = _buf.getString();
            _m_power = _buf.getLong();
            int garrisonTeamCount = _buf.getInt();
            // Builds a fresh list sized to the count. A count of 0 gives an empty list, not null,
            // and a negative count makes the List constructor throw.
            _m_garrisonTeam = new List<GC2GS_GarrisonActorInfo>(garrisonTeamCount);
            for (int i = 0; i < garrisonTeamCount; i++)
            {
                GC2GS_GarrisonActorInfo item = new GC2GS_GarrisonActorInfo();
                item.readPackage(_buf);
                _m_garrisonTeam.Add(item);
            }
        }
    }
}
