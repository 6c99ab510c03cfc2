using System;

namespace SLGBattle
{
    /// <summary>
    /// The team part of a mailed battle report (the player's team and the enemy's), as IBattleReportService
    /// reads it.
    /// </summary>
    [Serializable]
    public class MailDataRecord
    {
        public TeamServerData MyTeamData;
        public TeamServerData EnemyTeamData;
    }
}
