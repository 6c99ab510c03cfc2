using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// The experience a hero gained in a level: its new level and experience and what was added.
    /// </summary>
    public class GC2GS_ActorExp
    {
        private int _m_actorId;
        private int _m_level;
        private int _m_exp;
        private int _m_addExp;

        public int getActorId() { return _m_actorId; }
        public int getLevel() { return _m_level; }
        public int getExp() { return _m_exp; }
        public int getAddExp() { return _m_addExp; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_actorId);
            _buf.putInt(_m_level);
            _buf.putInt(_m_exp);
            _buf.putInt(_m_addExp);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_actorId = _buf.getInt();
            _m_level = _buf.getInt();
            _m_exp = _buf.getInt();
            _m_addExp = _buf.getInt();
        }
    }
}
