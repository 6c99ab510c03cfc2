/*
 * Serialises one help request: help id, requester uid and name, help type, and the count and
 * maximum of helps. writePackage and readPackage walk these in one order: two longs, a string and
 * three ints.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A member's request for help.
    /// </summary>
    public class GC2GS_GuildHelpInfo
    {
        private long _m_helpId;
        private long _m_uid;
        private string _m_name;
        private int _m_helpType;
        /// <summary>
        /// Paired with _m_helpMax below. Both travel as plain ints, for example 3 and 5, and this
        /// class neither compares nor clamps them.
        /// </summary>
        private int _m_helpCount;
        private int _m_helpMax;

        public long getHelpId() { return _m_helpId; }
        public long getUid() { return _m_uid; }
        public string getName() { return _m_name; }
        public int getHelpType() { return _m_helpType; }
        public int getHelpCount() { return _m_helpCount; }
        public int getHelpMax() { return _m_helpMax; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_helpId);
            _buf.putLong(_m_uid);
            _buf.putString(_m_name);
            _buf.putInt(_m_helpType);
            _buf.putInt(_m_helpCount);
            _buf.putInt(_m_helpMax);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_helpId = _buf.getLong();
            _m_uid = _buf.getLong();
            _m_name = _buf.getString();
            _m_helpType = _buf.getInt();
            _m_helpCount = _buf.getInt();
            _m_helpMax = _buf.getInt();
        }
    }
}
