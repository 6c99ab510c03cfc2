using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>A row of team allocation: a hero of the team and the soldiers it may take (soldier id to count).</summary>
    public class TeamAllocateGroup
    {
        public TeamHeroInfo hero;
        public Dictionary<int, int> canUseArmy;

        public TeamAllocateGroup(TeamHeroInfo _hero, Dictionary<int, int> _canUseArmy)
        {
            hero = _hero;
            canUseArmy = _canUseArmy;
        }
    }
}
