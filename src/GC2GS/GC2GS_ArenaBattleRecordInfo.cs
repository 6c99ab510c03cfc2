/*
 * Serialises one arena battle record: uid, name, whether the player attacked and whether they won,
 * rank change and time. writePackage and readPackage use the same order of long, string, bool,
 * bool, int, long.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One arena fight in the record.
    /// </summary>
    public class GC2GS_ArenaBattleRecordInfo
    {
        private long _m_uid;
        private string _m_name;
        private bool _m_isAttack;
        private bool _m_isWin;
        /// <summary>
        /// A signed int, so a rank change can be negative as well as positive.
        /// </summary>
        private int _m_rankChange;
        private long _m_time;

        public long getUid() { return _m_uid; }
        public string getName() { return _m_name; }
        public bool getIsAttack() { return _m_isAttack; }
        public bool getIsWin() { return _m_isWin; }
        public int getRankChange() { return _m_rankChange; }
        public long getTime() { return _m_time; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putString(_m_name);
            _buf.putBool(_m_isAttack);
            _buf.putBool(_m_isWin);
            _buf.putInt(_m_rankChange);
            _buf.putLong(_m_time);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_name = _buf.getString();
            // The two bools are read attack first, then win, matching writePackage; swapping them
            // would go unnoticed because both are bool.
            _m_isAttack = _buf.getBool();
            _m_isWin = _buf.getBool();
            _m_rankChange = _buf.getInt();
            _m_time = _buf.getLong();
        }
    }
}
