/*
 * Announces a change to a march: a long uid, team id, position X and Y, speed, stage start time,
 * and stage type. It uses main order 5 and sub order 34. All seven values are exposed only through
 * getters, so they are filled by readPackage.
 */
using ALBasicProtocolPack;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_034 NoticeCityMoveMarchChangeRes.
    /// </summary>
    public class GC2GS_005_034_NoticeCityMoveMarchChangeRes : _IALProtocolStructure
    {
        private long _m_uid;
        private int _m_teamId;
        private int _m_posX;
        private int _m_posY;
        private int _m_speed;
        private int _m_stageStartTm;
        private int _m_stageType;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 34; }

        public long getUid() { return _m_uid; }
        public int getTeamId() { return _m_teamId; }
        public int getPosX() { return _m_posX; }
        public int getPosY() { return _m_posY; }
        public int getSpeed() { return _m_speed; }
        public int getStageStartTm() { return _m_stageStartTm; }
        public int getStageType() { return _m_stageType; }

        /// <summary>
        /// The uid is the single long and leads the body, followed by six ints in a fixed order.
        /// Because the six ints cannot be told apart on the wire, swapping any two on only one side
        /// would silently mix up those values.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putInt(_m_teamId);
            _buf.putInt(_m_posX);
            _buf.putInt(_m_posY);
            _buf.putInt(_m_speed);
            _buf.putInt(_m_stageStartTm);
            _buf.putInt(_m_stageType);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_teamId = _buf.getInt();
            _m_posX = _buf.getInt();
            _m_posY = _buf.getInt();
            _m_speed = _buf.getInt();
            _m_stageStartTm = _buf.getInt();
            _m_stageType = _buf.getInt();
        }
    }
}
