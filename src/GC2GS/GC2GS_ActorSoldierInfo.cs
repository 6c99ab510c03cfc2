/*
 * Packs one team hero's soldier assignment as three ints. It has setters, so it can be filled
 * locally with setActorId, setQuanity and setType before writePackage, and readPackage gives the
 * receiver the same values back.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// The soldiers given to one hero of a team: hero id, count and soldier type.
    /// </summary>
    public class GC2GS_ActorSoldierInfo
    {
        private int _m_actorId;
        private int _m_quanity;
        private int _m_type;

        public int getActorId() { return _m_actorId; }
        public void setActorId(int _actorId) { _m_actorId = _actorId; }
        public int getQuanity() { return _m_quanity; }
        public void setQuanity(int _quanity) { _m_quanity = _quanity; }
        public int getType() { return _m_type; }
        public void setType(int _type) { _m_type = _type; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_actorId);
            _buf.putInt(_m_quanity);
            _buf.putInt(_m_type);
        }

        /// <summary>
        /// Overwrites all three fields in write order: actor id, then count, then type.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_actorId = _buf.getInt();
            _m_quanity = _buf.getInt();
            _m_type = _buf.getInt();
        }
    }
}
