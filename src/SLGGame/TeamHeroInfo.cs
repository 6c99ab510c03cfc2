namespace SLGGame
{
    /// <summary>
    /// One slot of a team: the hero (0 for an empty slot), its soldier type and how many it leads.
    /// </summary>
    public class TeamHeroInfo
    {
        public int HeroID;
        public int ArmyType;
        public int ArmyQuanity;
    }
}
