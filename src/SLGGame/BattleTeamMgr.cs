using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// The player's teams by team id; a team is made empty the first time it is asked for.
    /// </summary>
    public class BattleTeamMgr : Singleton<BattleTeamMgr>
    {
        private readonly Dictionary<int, BattleTeamInfo> _m_teams = new Dictionary<int, BattleTeamInfo>();

        public BattleTeamInfo GetBattleTeamInfo(int _teamID)
        {
            BattleTeamInfo info;
            if (!_m_teams.TryGetValue(_teamID, out info))
            {
                info = new BattleTeamInfo();
                _m_teams.Add(_teamID, info);
            }
            return info;
        }
    }
}
