using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// One of the player's teams as a battle reads it: its hero slots, the two war skills, the
    /// halos and the ordnance.
    /// </summary>
    public class BattleTeamInfo
    {
        public List<TeamHeroInfo> HeroList = new List<TeamHeroInfo>();
        public int WarSkillArrange1;
        public int WarSkillArrange2;
        public List<int> TeamHaloList = new List<int>();
        public int OrdnanceID;
    }
}
