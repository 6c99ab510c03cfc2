using System;
using System.Collections.Generic;

namespace SLGBattle
{
    /// <summary>
    /// A recorded team: its heroes, halos, siege weapon, the two war skills with their levels, its power and the
    /// defence tip (a language key, empty for none).
    /// </summary>
    [Serializable]
    public class TeamServerData
    {
        public List<HeroServerData> HeroList = new List<HeroServerData>();
        public List<int> TeamHaloList = new List<int>();
        public int OrdnanceID;
        public int OrdnanceLevel;
        public int WarSkillArrangeOne;
        public int WarSkillArrangeOneLevel;
        public int WarSkillArrangeTwo;
        public int WarSkillArrangeTwoLevel;
        public long Power;
        public string DefTip;
    }
}
