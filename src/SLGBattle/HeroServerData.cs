using System;

namespace SLGBattle
{
    /// <summary>
    /// One hero of a recorded team: who, in which slot, its troops before and after, and what it dealt, took and healed.
    /// </summary>
    [Serializable]
    public class HeroServerData
    {
        public int HeroId;
        public int Level;
        public int StarLevel;
        public int RundStage;
        public int TeamSlot;
        public int MaxTroop;
        public int RemainingSoldier;
        public int BekilledSoldier;
        public int WoundedSoldier;
        public int ExportDamage;
        public int BearDamage;
        public int TotalHeal;
    }
}
