using System;
using System.Collections.Generic;

namespace SLGBattle
{
    /// <summary>
    /// One side of a battle as the HUD and the record show it: name, two player skills with their
    /// levels, halos and treasure-map buffs.
    /// </summary>
    [Serializable]
    public class PlayrerBattleInfo
    {
        public Comp PlayerComp;
        public string PlayerName;
        public int SkillOne;
        public int SkillOneLvl;
        public int SkillTwo;
        public int SkillTwoLvl;
        public List<int> HaloList = new List<int>();
        public List<int> PlayerItemID = new List<int>();
    }
}
