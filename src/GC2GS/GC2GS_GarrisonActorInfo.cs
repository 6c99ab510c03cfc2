/*
 * Serialises one garrisoned hero as six ints: item id, star level, level, grade, soldiers and pos.
 * GC2GS_GarrisonUserInfo writes and reads a list of these inside its own packages, so any change
 * here changes that message as well.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One hero of a garrison team.
    /// </summary>
    public class GC2GS_GarrisonActorInfo
    {
        private int _m_actorItemId;
        private int _m_starLevel;
        private int _m_level;
        private int _m_grade;
        private int _m_soldiers;
        private int _m_pos;

        public int getActorItemId() { return _m_actorItemId; }
        public int getStarLevel() { return _m_starLevel; }
        public int getLevel() { return _m_level; }
        public int getGrade() { return _m_grade; }
        public int getSoldiers() { return _m_soldiers; }
        public int getPos() { return _m_pos; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_actorItemId);
            _buf.putInt(_m_starLevel);
            _buf.putInt(_m_level);
            _buf.putInt(_m_grade);
            _buf.putInt(_m_soldiers);
            _buf.putInt(_m_pos);
        }

        /// <summary>
        /// All six fields are ints, so reordering them in one method alone would not fail but would
        /// shift values, for example level read into star level.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_actorItemId = _buf.getInt();
            _m_starLevel = _buf.getInt();
            _m_level = _buf.getInt();
            _m_grade = _buf.getInt();
            _m_soldiers = _buf.getInt();
            _m_pos = _buf.getInt();
        }
    }
}
