using System;
using System.Collections.Generic;

namespace SLGBattle
{
    /// <summary>
    /// A battle's replay: head, recorded commands, the actors it began with, the actors' results,
    /// the wall and both sides' info.
    /// </summary>
    [Serializable]
    public class BattleRecord
    {
        public RecordHead Head;
        public List<RecordData> Data;
        public List<ActorCreateInfo> InitActors;
        public List<ActorFinalInfo> FinalActors;
        public CityWallInfo CityWall;
        public PlayrerBattleInfo MyBattleInfo;
        public PlayrerBattleInfo EnemyBattleInfo;
    }
}
