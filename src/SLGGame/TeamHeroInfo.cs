namespace SLGGame
{
    /// <summary>A hero slot of a team: the hero, the troop type it leads and how many.</summary>
    public class TeamHeroInfo
    {
        public int HeroID;
        public int ArmyType;
        public int ArmyQuanity;
    }
}
