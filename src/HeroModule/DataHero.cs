namespace HeroModule
{
    /// <summary>
    /// One hero the player owns: its id, level, star level, rune rank (RundStage) and combat power.
    /// </summary>
    public class DataHero
    {
        public int hero_id;
        public int Level;
        public int StarLevel;
        public int RundStage;
        public int FightPower;
    }
}
