namespace SLGGame
{
    /// <summary>
    /// A hero's troop choice in team allocation: the troop kind and how many he leads.
    /// </summary>
    public class AllotSoliderInfo
    {
        public int HeroID;
        public int SoliderID;
        public int SoliderNum;
    }
}
