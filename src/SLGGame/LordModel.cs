namespace SLGGame
{
    /// <summary>
    /// The lord's talent points not yet spent, interior and military.
    /// </summary>
    public class LordModel : Singleton<LordModel>
    {
        public int IteriorNum { get; set; }
        public int MilitaryNum { get; set; }
    }
}
