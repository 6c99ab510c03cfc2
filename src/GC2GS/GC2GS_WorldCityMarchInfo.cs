/*
 * Carries a march shown on the world map as twelve ints framed by two longs, with uid first and
 * guildId last. Fields are set only by readPackage, and writePackage emits them in the same order,
 * so the two methods must change together.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A march seen on the world map.
    /// </summary>
    public class GC2GS_WorldCityMarchInfo
    {
        private long _m_uid;
        private int _m_teamId;
        private int _m_cityX;
        private int _m_cityY;
        private int _m_targetX;
        private int _m_targetY;
        /// <summary>
        /// The stage fields run from stageType to stageStartY as five consecutive ints, in the same
        /// order as in GC2GS_MyWorldMarchInfo.
        /// </summary>
        private int _m_stageType;
        private int _m_stageSpeed;
        private int _m_stageStartTm;
        private int _m_stageStartX;
        private int _m_stageStartY;
        private int _m_marchType;
        private int _m_acceleCount;
        /// <summary>
        /// The first 13 values match GC2GS_MyWorldMarchInfo in order and type. guildId takes the
        /// place of that class's trailing target and string fields, so neither class can read the
        /// other's bytes.
        /// </summary>
        private long _m_guildId;

        public long getUid() { return _m_uid; }
        public int getTeamId() { return _m_teamId; }
        public int getCityX() { return _m_cityX; }
        public int getCityY() { return _m_cityY; }
        public int getTargetX() { return _m_targetX; }
        public int getTargetY() { return _m_targetY; }
        public int getStageType() { return _m_stageType; }
        public int getStageSpeed() { return _m_stageSpeed; }
        public int getStageStartTm() { return _m_stageStartTm; }
        public int getStageStartX() { return _m_stageStartX; }
        public int getStageStartY() { return _m_stageStartY; }
        public int getMarchType() { return _m_marchType; }
        public int getAcceleCount() { return _m_acceleCount; }
        public long getGuildId() { return _m_guildId; }

        /// <summary>
        /// Writes one long, twelve ints and one long. Reading any of them with the wrong width
        /// misaligns every value after it.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_uid);
            _buf.putInt(_m_teamId);
            _buf.putInt(_m_cityX);
            _buf.putInt(_m_cityY);
            _buf.putInt(_m_targetX);
            _buf.putInt(_m_targetY);
            _buf.putInt(_m_stageType);
            _buf.putInt(_m_stageSpeed);
            _buf.putInt(_m_stageStartTm);
            _buf.putInt(_m_stageStartX);
            _buf.putInt(_m_stageStartY);
            _buf.putInt(_m_marchType);
            _buf.putInt(_m_acceleCount);
            _buf.putLong(_m_guildId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_uid = _buf.getLong();
            _m_teamId = _buf.getInt();
            _m_cityX = _buf.getInt();
            _m_cityY = _buf.getInt();
            _m_targetX = _buf.getInt();
            _m_targetY = _buf.getInt();
            _m_stageType = _buf.getInt();
            _m_stageSpeed = _buf.getInt();
            _m_stageStartTm = _buf.getInt();
            _m_stageStartX = _buf.getInt();
            _m_stageStartY = _buf.getInt();
            _m_marchType = _buf.getInt();
            _m_acceleCount = _buf.getInt();
            _m_guildId = _buf.getLong();
        }
    }
}
