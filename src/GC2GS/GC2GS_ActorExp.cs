using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// The experience one hero gained from a won level: hero id and experience.
    /// </summary>
    public class GC2GS_ActorExp
    {
        private int _m_actorId;
        private int _m_exp;

        public int getActorId() { return _m_actorId; }
        public void setActorId(int _actorId) { _m_actorId = _actorId; }
        public int getExp() { return _m_exp; }
        public void setExp(int _exp) { _m_exp = _exp; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_actorId);
            _buf.putInt(_m_exp);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_actorId = _buf.getInt();
            _m_exp = _buf.getInt();
        }
    }
}
